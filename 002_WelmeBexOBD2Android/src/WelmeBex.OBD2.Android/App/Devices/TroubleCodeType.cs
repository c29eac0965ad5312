/*
 * Trouble code categories numbered 0x00 to 0x04, each labeled through a TroubleCodeType_ resource
 * key.
 */
namespace App.Devices
{
    /// <summary>
    /// An enumeration of possible OBDII trouble code types.
    /// </summary>
    public enum TroubleCodeType
    {
        /// <summary>
        /// Zero, so an unset type reads as None rather than a real category.
        /// </summary>
        [LocalizedDescription("TroubleCodeType_None")]
        None = 0x00,
        [LocalizedDescription("TroubleCodeType_PowerTrain")]
        PowerTrain = 0x01,
        [LocalizedDescription("TroubleCodeType_Body")]
        Body = 0x02,
        [LocalizedDescription("TroubleCodeType_Chassis")]
        Chassis = 0x03,
        [LocalizedDescription("TroubleCodeType_Network")]
        Network = 0x04
    }
}
