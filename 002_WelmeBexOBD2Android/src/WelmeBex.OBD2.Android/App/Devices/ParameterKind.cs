/*
 * Classifies the physical quantity or unit of a parameter value, with explicit consecutive values
 * from 0 to 87. Only some members carry a label attribute. Most of the labeled ones use
 * GeneralResourcefulDescription with a StringsKeys member, a few use a literal
 * System.ComponentModel.Description, and the rest carry none.
 */
using WelmeBex.Resources.General;

namespace App.Devices
{
    /// <summary>
    /// Every member has an explicit number, so reordering or inserting declarations changes no
    /// existing member's value.
    /// </summary>
    public enum ParameterKind
    {
        /// <summary>
        /// The attribute argument is an integer cast to StringsKeys, so it names whichever
        /// StringsKeys member holds that number. Renumbering StringsKeys changes the label picked
        /// here without any compile error.
        /// </summary>
        [GeneralResourcefulDescription((StringsKeys)274)]
        None = 0,
        [GeneralResourcefulDescription((StringsKeys)839)]
        Other = 1,
        [GeneralResourcefulDescription((StringsKeys)91)]
        Speed = 2,
        [GeneralResourcefulDescription((StringsKeys)191)]
        Distance = 3,
        [GeneralResourcefulDescription((StringsKeys)315)]
        Acceleration = 4,
        [GeneralResourcefulDescription((StringsKeys)844)]
        Temperature = 5,
        [GeneralResourcefulDescription((StringsKeys)840)]
        Pressure = 6,
        [GeneralResourcefulDescription((StringsKeys)845)]
        VaporPressure = 7,
        [GeneralResourcefulDescription((StringsKeys)837)]
        FluidPressure = 8,
        [GeneralResourcefulDescription((StringsKeys)836)]
        Boost = 9,
        [GeneralResourcefulDescription((StringsKeys)838)]
        FluidVolume = 10,
        [GeneralResourcefulDescription((StringsKeys)446)]
        FuelEconomy = 11,
        [GeneralResourcefulDescription((StringsKeys)197)]
        FuelRate = 12,
        [GeneralResourcefulDescription((StringsKeys)835)]
        Airflow = 13,
        /// <summary>
        /// From here many members have no attribute, so they carry no label of their own.
        /// </summary>
        TimingAngle = 14,
        Percentage = 15,
        RPM = 16,
        Ratio = 17,
        Quantity = 18,
        Volts = 19,
        Microamps = 20,
        Milliamps = 21,
        Amps = 22,
        MilliampsPerSecond = 23,
        Seconds = 24,
        Minutes = 25,
        RotationRate = 26,
        Angle = 27,
        Resistance = 28,
        SmallResistance = 29,
        ElectricCharge = 30,
        SmallSpeed = 31,
        Frequency = 32,
        Mass = 33,
        SmallMass = 34,
        /// <summary>
        /// Labels resume sparsely after this; in all, 22 members use StringsKeys keys and 3 use
        /// literal text.
        /// </summary>
        [GeneralResourcefulDescription((StringsKeys)904)]
        ElectricPower = 35,
        Torque = 36,
        SmallVolume = 37,
        SmallDistance = 38,
        MicroDistance = 39,
        [GeneralResourcefulDescription((StringsKeys)905)]
        RevsPerDistance = 40,
        [GeneralResourcefulDescription((StringsKeys)323)]
        Power = 41,
        [GeneralResourcefulDescription((StringsKeys)889)]
        Force = 42,
        Illuminance = 43,
        PartsPerMillion = 44,
        Days = 45,
        Hours = 46,
        Milliseconds = 47,
        Microseconds = 48,
        Millivolts = 49,
        Altitude = 50,
        MagneticField = 51,
        MassPerRev = 52,
        VolumePerStroke = 53,
        LargePressure = 54,
        LargePressureRate = 55,
        FrequencykHz = 56,
        EnergykWh = 57,
        EnergykJ = 58,
        VolumetricFlowRate = 59,
        SmallFluidVolume = 60,
        NormalAirflow = 61,
        Irradiance = 62,
        AmpSeconds = 63,
        /// <summary>
        /// ShortDistance is labeled, while SmallDistance and MicroDistance above carry no
        /// attribute.
        /// </summary>
        [GeneralResourcefulDescription((StringsKeys)1054)]
        ShortDistance = 64,
        Years = 65,
        Decibels = 66,
        DecibelHertz = 67,
        Pixels = 68,
        RevsPerSecondSquared = 69,
        [GeneralResourcefulDescription((StringsKeys)1106)]
        SpeedPerRPM = 70,
        [GeneralResourcefulDescription((StringsKeys)1105)]
        InverseShortDistance = 71,
        [GeneralResourcefulDescription((StringsKeys)1104)]
        EnergyEconomyDistancePerkWh = 72,
        MagneticFluxMicroWebers = 73,
        MassPerCp = 74,
        MassPerStroke = 75,
        PositiveKineticEnergy = 76,
        AngularAcceleration = 77,
        SmallPressureRate = 78,
        Months = 79,
        /// <summary>
        /// Literal English text here bypasses the StringsKeys resources that the earlier labeled
        /// members use.
        /// </summary>
        [System.ComponentModel.Description("Temperature Rate")]
        TemperatureRate = 80,
        VoltsPerSecond = 81,
        CapacitancepF = 82,
        CapacitanceuF = 83,
        RPMRate = 84,
        /// <summary>
        /// The label text differs from the member name and reads RPM/Speed.
        /// </summary>
        [System.ComponentModel.Description("RPM/Speed")]
        RPMPerSpeed = 85,
        Density = 86,
        /// <summary>
        /// CO2Rate, value 87, is the highest member; the trailing comma is permitted by C#.
        /// </summary>
        [System.ComponentModel.Description("CO2 Rate")]
        CO2Rate = 87,
    }
}
