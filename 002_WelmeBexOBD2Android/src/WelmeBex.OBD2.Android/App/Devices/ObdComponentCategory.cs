/*
 * Seven component groups of powertrain trouble codes, numbered consecutively from 0x00 to 0x06,
 * each labeled through a PowerTrainCodeComponent_ resource key.
 */
namespace App.Devices
{
    /// <summary>
    /// An enumeration of the component groups of powertrain trouble codes.
    /// </summary>
    public enum ObdComponentCategory
    {
        /// <summary>
        /// Holds zero, so a default or uninitialized ObdComponentCategory reads as
        /// AirAndFuelMetering; the enum has no separate unknown member.
        /// </summary>
        [LocalizedDescription("PowerTrainCodeComponent_AirAndFuelMetering")]
        AirAndFuelMetering = 0x00,
        [LocalizedDescription("PowerTrainCodeComponent_IgnitionSystem")]
        IgnitionSystem = 0x01,
        [LocalizedDescription("PowerTrainCodeComponent_AdditionalEmissionControl")]
        AdditionalEmissionControl = 0x02,
        [LocalizedDescription("PowerTrainCodeComponent_SpeedAndIdleRegulation")]
        SpeedAndIdleRegulation = 0x03,
        [LocalizedDescription("PowerTrainCodeComponent_ComputerOutputCircuit")]
        ComputerOutputCircuit = 0x04,
        [LocalizedDescription("PowerTrainCodeComponent_Transmission")]
        Transmission = 0x05,
        [LocalizedDescription("PowerTrainCodeComponent_ControlModules")]
        ControlModules = 0x06
    }
}
