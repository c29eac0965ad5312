/*
 * Names the in-use performance tracking counters of a compression ignition engine, each tagged
 * with a LocalizedDescription resource key for its display text. Values run consecutively from
 * 0x00 to 0x11, eighteen members in all. The first two are general counters. From 0x02 on they
 * come in pairs: an even value is a monitor's completion count and the next odd value is that
 * monitor's conditions-encountered count.
 */
namespace App.Devices
{
    /// <summary>
    /// An enumeration of in-use performance tracking counters for compression ignition engines.
    /// </summary>
    public enum CompressionPerformanceCount
    {
		/// <summary>
		/// Shares its resource key with the same member of PerformanceTrackerCount, since the key
		/// has no Compression prefix.
		/// </summary>
		[LocalizedDescription("InPerformanceTracker_OBDMonitoringConditionsEncounteredCounts")]
		OBDMonitoringConditionsEncounteredCounts = 0x00,
        /// <summary>
        /// Also uses the key shared with the spark ignition enum.
        /// </summary>
        [LocalizedDescription("InPerformanceTracker_IgnitionCycleCounter")]
        IgnitionCycleCounter = 0x01,
        /// <summary>
        /// Example of the pairing: 0x02 is even, so it is the NMHC completion count, and 0x03 is
        /// its conditions-encountered partner.
        /// </summary>
        [LocalizedDescription("InPerformanceTrackerCompression_NMHCCatalystMonitorCompletionConditionCounts")]
        NMHCCatalystMonitorCompletionConditionCounts = 0x02,
        [LocalizedDescription("InPerformanceTrackerCompression_NMHCCatalystMonitorConditionsEncounteredCounts")]
        NMHCCatalystMonitorConditionsEncounteredCounts = 0x03,
        [LocalizedDescription("InPerformanceTrackerCompression_NOxCatalystMonitorCompletionConditionCounts")]
        NOxCatalystMonitorCompletionConditionCounts = 0x04,
        [LocalizedDescription("InPerformanceTrackerCompression_NOxCatalystMonitorConditionsEncounteredCounts")]
        NOxCatalystMonitorConditionsEncounteredCounts = 0x05,
        [LocalizedDescription("InPerformanceTrackerCompression_NOxAdsorberMonitorCompletionConditionCounts")]
        NOxAdsorberMonitorCompletionConditionCounts = 0x06,
        [LocalizedDescription("InPerformanceTrackerCompression_NOxAdsorberMonitorConditionsEncounteredCounts")]
        NOxAdsorberMonitorConditionsEncounteredCounts = 0x07,
        [LocalizedDescription("InPerformanceTrackerCompression_PMFilterMonitorCompletionConditionCounts")]
        PMFilterMonitorCompletionConditionCounts = 0x08,
        [LocalizedDescription("InPerformanceTrackerCompression_PMFilterMonitorConditionsEncounteredCounts")]
        PMFilterMonitorConditionsEncounteredCounts = 0x09,
        [LocalizedDescription("InPerformanceTrackerCompression_ExhaustGasSensorMonitorCompletionConditionCounts")]
        ExhaustGasSensorMonitorCompletionConditionCounts = 0x0a,
        [LocalizedDescription("InPerformanceTrackerCompression_ExhaustGasSensorMonitorConditionsEncounteredCounts")]
        ExhaustGasSensorMonitorConditionsEncounteredCounts = 0x0b,
        /// <summary>
        /// Unlike the spark ignition enum, the EGR/VVT pair here uses keys with the Compression
        /// prefix, so the two enums label it through different keys.
        /// </summary>
        [LocalizedDescription("InPerformanceTrackerCompression_EGRAndOrVVTMonitorCompletionConditionCounts")]
        EGRAndOrVVTMonitorCompletionConditionCounts = 0x0c,
        [LocalizedDescription("InPerformanceTrackerCompression_EGRAndOrVVTMonitorConditionsEncounteredCounts")]
        EGRAndOrVVTMonitorConditionsEncounteredCounts = 0x0d,
        [LocalizedDescription("InPerformanceTrackerCompression_BoostPressureMonitorCompletionConditionCounts")]
        BoostPressureMonitorCompletionConditionCounts = 0x0e,
        [LocalizedDescription("InPerformanceTrackerCompression_BoostPressureMonitorConditionsEncounteredCounts")]
        BoostPressureMonitorConditionsEncounteredCounts = 0x0f,
        [LocalizedDescription("InPerformanceTrackerCompression_FuelMonitorCompletionConditionCounts")]
        FuelMonitorCompletionConditionCounts = 0x10,
        /// <summary>
        /// 0x11 closes the sequence; as an odd value it is the encountered half of the fuel monitor
        /// pair.
        /// </summary>
        [LocalizedDescription("InPerformanceTrackerCompression_FuelMonitorConditionsEncounteredCounts")]
        FuelMonitorConditionsEncounteredCounts = 0x11
    }
}
