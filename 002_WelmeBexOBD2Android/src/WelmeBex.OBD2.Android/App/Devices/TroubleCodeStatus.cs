/*
 * Sequential status values from 0x00 to 0x05, not bit flags, so one value denotes one status.
 */
namespace App.Devices
{
    /// <summary>
    /// An enumeration of possible trouble code status values.
    /// </summary>
    public enum TroubleCodeStatus
    {
        /// <summary>
        /// Zero, so default values read as None.
        /// </summary>
        [LocalizedDescription("TroubleCodeStatus_None")]
        None = 0x00,
        /// <summary>
        /// Named Stored but labeled through the TroubleCodeStatus_Confirmed resource key.
        /// </summary>
        [LocalizedDescription("TroubleCodeStatus_Confirmed")]
        Stored = 0x01,
        [LocalizedDescription("TroubleCodeStatus_Pending")]
        Pending = 0x02,
        [LocalizedDescription("TroubleCodeStatus_Permanent")]
        Permanent = 0x03,
        [LocalizedDescription("TroubleCodeStatus_Historical")]
        Historical = 0x04,
        [LocalizedDescription("TroubleCodeStatus_Current")]
        Current = 0x05
    }
}
