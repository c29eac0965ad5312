/*
 * Fuel system control states, in which each named member other than Unknown holds a single bit:
 * 0x01, 0x02, 0x04, 0x08, 0x10.
 */
namespace App.Devices
{
    /// <summary>
    /// Fuel system control status identification codes.
    /// </summary>
    public enum FuelSystemStatus
    {
        /// <summary>
        /// The enum has no Flags attribute, so a combined value such as 0x03 has no name and
        /// formats as its number.
        /// </summary>
        [LocalizedDescription("FuelSystemStatus_Unknown")]
        Unknown = 0x00,
        [LocalizedDescription("FuelSystemStatus_OpenLoopInSufficientEngineTemp")]
        OpenLoopInSufficientEngineTemp = 0x01,
        [LocalizedDescription("FuelSystemStatus_ClosedLoopNormalSensorFeedback")]
        ClosedLoopNormalSensorFeedback = 0x02,
        [LocalizedDescription("FuelSystemStatus_OpenLoopDueToEngineLoad")]
        OpenLoopDueToEngineLoad = 0x04,
        [LocalizedDescription("FuelSystemStatus_OpenLoopDueToSystemFailure")]
        OpenLoopDueToSystemFailure = 0x08,
        [LocalizedDescription("FuelSystemStatus_ClosedLoopWithSystemFeedbackFault")]
        ClosedLoopWithSystemFeedbackFault = 0x10
    }
}
