/*
 * Identifies on-board monitor tests by their OBD monitor ID byte, with each member tagged by a
 * LocalizedNote resource key rather than a LocalizedDescription. The high nibble groups the
 * monitors: 0x0_ and 0x1_ are exhaust gas sensors, 0x2_ catalysts, 0x3_ EGR, VVT, EVAP and purge
 * flow, 0x4_ and 0x5_ sensor heaters, 0x6_ heated catalysts, 0x7_ secondary air, 0x8_ fuel system
 * and boost, 0x9_ NOx aftertreatment, and 0xA_ and 0xB_ misfire and particulate filters. The
 * numbering has gaps, so casting an unlisted byte such as 0x15 yields a value with no name, and no
 * member holds zero.
 */
namespace App.Devices
{
    public enum ObdMonitorId
    {
        /// <summary>
        /// Sensors 1 to 4 are laid out bank by bank, with value = (bank - 1) * 4 + sensor, so bank
        /// 1 sensor 1 gives 0 + 1 = 0x01.
        /// </summary>
        [LocalizedNote("OBDMID_ExhaustGasMonitorBank1Sensor1")]
        ExhaustGasMonitorBank1Sensor1 = 0x01,
        [LocalizedNote("OBDMID_ExhaustGasMonitorBank1Sensor2")]
        ExhaustGasMonitorBank1Sensor2 = 0x02,
        [LocalizedNote("OBDMID_ExhaustGasMonitorBank1Sensor3")]
        ExhaustGasMonitorBank1Sensor3 = 0x03,
        [LocalizedNote("OBDMID_ExhaustGasMonitorBank1Sensor4")]
        ExhaustGasMonitorBank1Sensor4 = 0x04,
        [LocalizedNote("OBDMID_ExhaustGasMonitorBank2Sensor1")]
        ExhaustGasMonitorBank2Sensor1 = 0x05,
        [LocalizedNote("OBDMID_ExhaustGasMonitorBank2Sensor2")]
        ExhaustGasMonitorBank2Sensor2 = 0x06,
        /// <summary>
        /// Worked example: bank 2 sensor 3 gives (2 - 1) * 4 + 3 = 7, which is 0x07.
        /// </summary>
        [LocalizedNote("OBDMID_ExhaustGasMonitorBank2Sensor3")]
        ExhaustGasMonitorBank2Sensor3 = 0x07,
        [LocalizedNote("OBDMID_ExhaustGasMonitorBank2Sensor4")]
        ExhaustGasMonitorBank2Sensor4 = 0x08,
        [LocalizedNote("OBDMID_ExhaustGasMonitorBank3Sensor1")]
        ExhaustGasMonitorBank3Sensor1 = 0x09,
        [LocalizedNote("OBDMID_ExhaustGasMonitorBank3Sensor2")]
        ExhaustGasMonitorBank3Sensor2 = 0x0A,
        [LocalizedNote("OBDMID_ExhaustGasMonitorBank3Sensor3")]
        ExhaustGasMonitorBank3Sensor3 = 0x0B,
        [LocalizedNote("OBDMID_ExhaustGasMonitorBank3Sensor4")]
        ExhaustGasMonitorBank3Sensor4 = 0x0C,
        [LocalizedNote("OBDMID_ExhaustGasMonitorBank4Sensor1")]
        ExhaustGasMonitorBank4Sensor1 = 0x0D,
        [LocalizedNote("OBDMID_ExhaustGasMonitorBank4Sensor2")]
        ExhaustGasMonitorBank4Sensor2 = 0x0E,
        [LocalizedNote("OBDMID_ExhaustGasMonitorBank4Sensor3")]
        ExhaustGasMonitorBank4Sensor3 = 0x0F,
        /// <summary>
        /// Bank 4 sensor 4 gives 3 * 4 + 4 = 16, or 0x10, the last value of the four-by-four block.
        /// </summary>
        [LocalizedNote("OBDMID_ExhaustGasMonitorBank4Sensor4")]
        ExhaustGasMonitorBank4Sensor4 = 0x10,
        /// <summary>
        /// Sensors 5 and 6 exist only for banks 1 and 2 and are appended after the block sensor by
        /// sensor: 0x11 and 0x12 for sensor 5, then 0x13 and 0x14 for sensor 6. The bank formula
        /// above does not apply to them.
        /// </summary>
        [LocalizedNote("OBDMID_ExhaustGasMonitorBank1Sensor5")]
        ExhaustGasMonitorBank1Sensor5 = 0x11,
        [LocalizedNote("OBDMID_ExhaustGasMonitorBank2Sensor5")]
        ExhaustGasMonitorBank2Sensor5 = 0x12,
        [LocalizedNote("OBDMID_ExhaustGasMonitorBank1Sensor6")]
        ExhaustGasMonitorBank1Sensor6 = 0x13,
        [LocalizedNote("OBDMID_ExhaustGasMonitorBank2Sensor6")]
        ExhaustGasMonitorBank2Sensor6 = 0x14,
        /// <summary>
        /// Catalyst monitors follow 0x20 + bank, so bank 1 is 0x21 and bank 4 is 0x24; 0x15 through
        /// 0x20 are unused.
        /// </summary>
        [LocalizedNote("OBDMID_CatalystMonitorBank1")]
        CatalystMonitorBank1 = 0x21,
        [LocalizedNote("OBDMID_CatalystMonitorBank2")]
        CatalystMonitorBank2 = 0x22,
        [LocalizedNote("OBDMID_CatalystMonitorBank3")]
        CatalystMonitorBank3 = 0x23,
        [LocalizedNote("OBDMID_CatalystMonitorBank4")]
        CatalystMonitorBank4 = 0x24,
        /// <summary>
        /// EGR monitors use 0x30 + bank.
        /// </summary>
        [LocalizedNote("OBDMID_EGRMonitorBank1")]
        EGRMonitorBank1 = 0x31,
        [LocalizedNote("OBDMID_EGRMonitorBank2")]
        EGRMonitorBank2 = 0x32,
        [LocalizedNote("OBDMID_EGRMonitorBank3")]
        EGRMonitorBank3 = 0x33,
        [LocalizedNote("OBDMID_EGRMonitorBank4")]
        EGRMonitorBank4 = 0x34,
        /// <summary>
        /// VVT monitors continue directly after EGR at 0x34 + bank, so bank 3 is 0x37.
        /// </summary>
        [LocalizedNote("OBDMID_VVTMonitorBank1")]
        VVTMonitorBank1 = 0x35,
        [LocalizedNote("OBDMID_VVTMonitorBank2")]
        VVTMonitorBank2 = 0x36,
        [LocalizedNote("OBDMID_VVTMonitorBank3")]
        VVTMonitorBank3 = 0x37,
        [LocalizedNote("OBDMID_VVTMonitorBank4")]
        VVTMonitorBank4 = 0x38,
        /// <summary>
        /// The four EVAP entries take 0x39 to 0x3C in the order their names list them, followed by
        /// purge flow at 0x3D.
        /// </summary>
        [LocalizedNote("OBDMID_EVAPMonitor150")]
        EVAPMonitor150 = 0x39,
        [LocalizedNote("OBDMID_EVAPMonitor090")]
        EVAPMonitor090 = 0x3A,
        [LocalizedNote("OBDMID_EVAPMonitor040")]
        EVAPMonitor040 = 0x3B,
        [LocalizedNote("OBDMID_EVAPMonitor020")]
        EVAPMonitor020 = 0x3C,
        [LocalizedNote("OBDMID_PurgeFlowMonitor")]
        PurgeFlowMonitor = 0x3D,
        /// <summary>
        /// Heater monitors repeat the exhaust gas sensor layout shifted by 0x40, so bank 3 sensor 2
        /// is 0x40 + (3 - 1) * 4 + 2 = 0x4A.
        /// </summary>
        [LocalizedNote("OBDMID_ExhaustGasHeaterMonitorBank1Sensor1")]
        ExhaustGasHeaterMonitorBank1Sensor1 = 0x41,
        [LocalizedNote("OBDMID_ExhaustGasHeaterMonitorBank1Sensor2")]
        ExhaustGasHeaterMonitorBank1Sensor2 = 0x42,
        [LocalizedNote("OBDMID_ExhaustGasHeaterMonitorBank1Sensor3")]
        ExhaustGasHeaterMonitorBank1Sensor3 = 0x43,
        [LocalizedNote("OBDMID_ExhaustGasHeaterMonitorBank1Sensor4")]
        ExhaustGasHeaterMonitorBank1Sensor4 = 0x44,
        [LocalizedNote("OBDMID_ExhaustGasHeaterMonitorBank2Sensor1")]
        ExhaustGasHeaterMonitorBank2Sensor1 = 0x45,
        [LocalizedNote("OBDMID_ExhaustGasHeaterMonitorBank2Sensor2")]
        ExhaustGasHeaterMonitorBank2Sensor2 = 0x46,
        [LocalizedNote("OBDMID_ExhaustGasHeaterMonitorBank2Sensor3")]
        ExhaustGasHeaterMonitorBank2Sensor3 = 0x47,
        [LocalizedNote("OBDMID_ExhaustGasHeaterMonitorBank2Sensor4")]
        ExhaustGasHeaterMonitorBank2Sensor4 = 0x48,
        [LocalizedNote("OBDMID_ExhaustGasHeaterMonitorBank3Sensor1")]
        ExhaustGasHeaterMonitorBank3Sensor1 = 0x49,
        [LocalizedNote("OBDMID_ExhaustGasHeaterMonitorBank3Sensor2")]
        ExhaustGasHeaterMonitorBank3Sensor2 = 0x4A,
        [LocalizedNote("OBDMID_ExhaustGasHeaterMonitorBank3Sensor3")]
        ExhaustGasHeaterMonitorBank3Sensor3 = 0x4B,
        [LocalizedNote("OBDMID_ExhaustGasHeaterMonitorBank3Sensor4")]
        ExhaustGasHeaterMonitorBank3Sensor4 = 0x4C,
        [LocalizedNote("OBDMID_ExhaustGasHeaterMonitorBank4Sensor1")]
        ExhaustGasHeaterMonitorBank4Sensor1 = 0x4D,
        [LocalizedNote("OBDMID_ExhaustGasHeaterMonitorBank4Sensor2")]
        ExhaustGasHeaterMonitorBank4Sensor2 = 0x4E,
        [LocalizedNote("OBDMID_ExhaustGasHeaterMonitorBank4Sensor3")]
        ExhaustGasHeaterMonitorBank4Sensor3 = 0x4F,
        [LocalizedNote("OBDMID_ExhaustGasHeaterMonitorBank4Sensor4")]
        ExhaustGasHeaterMonitorBank4Sensor4 = 0x50,
        /// <summary>
        /// As with the sensors, the heater entries for sensors 5 and 6 cover banks 1 and 2 only, at
        /// 0x51 to 0x54.
        /// </summary>
        [LocalizedNote("OBDMID_ExhaustGasHeaterMonitorBank1Sensor5")]
        ExhaustGasHeaterMonitorBank1Sensor5 = 0x51,
        [LocalizedNote("OBDMID_ExhaustGasHeaterMonitorBank2Sensor5")]
        ExhaustGasHeaterMonitorBank2Sensor5 = 0x52,
        [LocalizedNote("OBDMID_ExhaustGasHeaterMonitorBank1Sensor6")]
        ExhaustGasHeaterMonitorBank1Sensor6 = 0x53,
        [LocalizedNote("OBDMID_ExhaustGasHeaterMonitorBank2Sensor6")]
        ExhaustGasHeaterMonitorBank2Sensor6 = 0x54,
        /// <summary>
        /// Heated catalyst monitors use 0x60 + bank.
        /// </summary>
        [LocalizedNote("OBDMID_HeatedCatalystMonitorBank1")]
        HeatedCatalystMonitorBank1 = 0x61,
        [LocalizedNote("OBDMID_HeatedCatalystMonitorBank2")]
        HeatedCatalystMonitorBank2 = 0x62,
        [LocalizedNote("OBDMID_HeatedCatalystMonitorBank3")]
        HeatedCatalystMonitorBank3 = 0x63,
        [LocalizedNote("OBDMID_HeatedCatalystMonitorBank4")]
        HeatedCatalystMonitorBank4 = 0x64,
        /// <summary>
        /// Secondary air monitors are numbered 1 to 4 at 0x70 + n rather than by bank.
        /// </summary>
        [LocalizedNote("OBDMID_SecondaryAirMonitor1")]
        SecondaryAirMonitor1 = 0x71,
        [LocalizedNote("OBDMID_SecondaryAirMonitor2")]
        SecondaryAirMonitor2 = 0x72,
        [LocalizedNote("OBDMID_SecondaryAirMonitor3")]
        SecondaryAirMonitor3 = 0x73,
        [LocalizedNote("OBDMID_SecondaryAirMonitor4")]
        SecondaryAirMonitor4 = 0x74,
        /// <summary>
        /// Fuel system monitors use 0x80 + bank.
        /// </summary>
        [LocalizedNote("OBDMID_FuelSystemMonitorBank1")]
        FuelSystemMonitorBank1 = 0x81,
        [LocalizedNote("OBDMID_FuelSystemMonitorBank2")]
        FuelSystemMonitorBank2 = 0x82,
        [LocalizedNote("OBDMID_FuelSystemMonitorBank3")]
        FuelSystemMonitorBank3 = 0x83,
        [LocalizedNote("OBDMID_FuelSystemMonitorBank4")]
        FuelSystemMonitorBank4 = 0x84,
        /// <summary>
        /// Boost pressure control covers two banks only, continuing at 0x84 + bank.
        /// </summary>
        [LocalizedNote("OBDMID_BoostPressureControlMonitorBank1")]
        BoostPressureControlMonitorBank1 = 0x85,
        [LocalizedNote("OBDMID_BoostPressureControlMonitorBank2")]
        BoostPressureControlMonitorBank2 = 0x86,
        /// <summary>
        /// NOx adsorber monitors sit at 0x90 and 0x91, and NOx catalyst monitors at 0x98 and 0x99,
        /// each for two banks.
        /// </summary>
        [LocalizedNote("OBDMID_NOxAdsorberMonitorBank1")]
        NOxAdsorberMonitorBank1 = 0x90,
        [LocalizedNote("OBDMID_NOxAdsorberMonitorBank2")]
        NOxAdsorberMonitorBank2 = 0x91,
        [LocalizedNote("OBDMID_NOxCatalystMonitorBank1")]
        NOxCatalystMonitorBank1 = 0x98,
        [LocalizedNote("OBDMID_NOxCatalystMonitorBank2")]
        NOxCatalystMonitorBank2 = 0x99,
        /// <summary>
        /// 0xA1 holds the general misfire data; lowercase and uppercase hex literals give the same
        /// numbers.
        /// </summary>
        [LocalizedNote("OBDMID_MisfireMonitorGeneralData")]
        MisfireMonitorGeneralData = 0xA1,
        /// <summary>
        /// Per-cylinder misfire IDs follow 0xA1 + cylinder, so cylinder 1 is 0xA2 and cylinder 10
        /// is 0xA1 + 10 = 0xAB.
        /// </summary>
        [LocalizedNote("OBDMID_MisfireCylinder1Data")]
        MisfireCylinder1Data = 0xa2,
        [LocalizedNote("OBDMID_MisfireCylinder2Data")]
        MisfireCylinder2Data = 0xa3,
        [LocalizedNote("OBDMID_MisfireCylinder3Data")]
        MisfireCylinder3Data = 0xa4,
        [LocalizedNote("OBDMID_MisfireCylinder4Data")]
        MisfireCylinder4Data = 0xa5,
        [LocalizedNote("OBDMID_MisfireCylinder5Data")]
        MisfireCylinder5Data = 0xa6,
        [LocalizedNote("OBDMID_MisfireCylinder6Data")]
        MisfireCylinder6Data = 0xa7,
        [LocalizedNote("OBDMID_MisfireCylinder7Data")]
        MisfireCylinder7Data = 0xa8,
        [LocalizedNote("OBDMID_MisfireCylinder8Data")]
        MisfireCylinder8Data = 0xa9,
        [LocalizedNote("OBDMID_MisfireCylinder9Data")]
        MisfireCylinder9Data = 0xaa,
        [LocalizedNote("OBDMID_MisfireCylinder10Data")]
        MisfireCylinder10Data = 0xab,
        [LocalizedNote("OBDMID_MisfireCylinder11Data")]
        MisfireCylinder11Data = 0xac,
        [LocalizedNote("OBDMID_MisfireCylinder12Data")]
        MisfireCylinder12Data = 0xad,
        [LocalizedNote("OBDMID_MisfireCylinder13Data")]
        MisfireCylinder13Data = 0xae,
        [LocalizedNote("OBDMID_MisfireCylinder14Data")]
        MisfireCylinder14Data = 0xaf,
        [LocalizedNote("OBDMID_MisfireCylinder15Data")]
        MisfireCylinder15Data = 0xb0,
        /// <summary>
        /// Cylinder 16 gives 0xA1 + 16 = 0xB1, the last misfire ID.
        /// </summary>
        [LocalizedNote("OBDMID_MisfireCylinder16Data")]
        MisfireCylinder16Data = 0xb1,
        /// <summary>
        /// Particulate filter monitors take the two values right after the misfire range, 0xB2 and
        /// 0xB3.
        /// </summary>
        [LocalizedNote("OBDMID_PMFilterMonitorBank1")]
        PMFilterMonitorBank1 = 0xb2,
        /// <summary>
        /// The trailing comma after the last member is allowed by C# and adds no value.
        /// </summary>
        [LocalizedNote("OBDMID_PMFilterMonitorBank2")]
        PMFilterMonitorBank2 = 0xb3,
    }
}
