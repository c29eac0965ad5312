/*
 * Names the in-use performance tracking counters of a spark ignition engine, each tagged with a
 * LocalizedDescription resource key. Values run consecutively from 0x00 to 0x1B, twenty-eight
 * members in all. After the two general counters at 0x00 and 0x01, members come in pairs: an even
 * value is a monitor's completion count and the next odd value is that monitor's
 * conditions-encountered count.
 */
namespace App.Devices
{
    /// <summary>
    /// An enumeration of in-use performance tracking counters for spark ignition engines.
    /// </summary>
    public enum PerformanceTrackerCount
    {
		/// <summary>
		/// Same value and resource key as the matching member of CompressionPerformanceCount.
		/// </summary>
		[LocalizedDescription("InPerformanceTracker_OBDMonitoringConditionsEncounteredCounts")]
		OBDMonitoringConditionsEncounteredCounts = 0x00,
        /// <summary>
        /// Also shared with the compression ignition enum, value and key alike.
        /// </summary>
        [LocalizedDescription("InPerformanceTracker_IgnitionCycleCounter")]
        IgnitionCycleCounter = 0x01,
        /// <summary>
        /// Banked monitors take two pairs, bank 1 then bank 2: catalyst bank 1 is 0x02 and 0x03,
        /// and bank 2 is 0x04 and 0x05.
        /// </summary>
        [LocalizedDescription("InPerformanceTracker_CatalystMonitorCompletionCountsBank1")]
        CatalystMonitorCompletionCountsBank1 = 0x02,
        [LocalizedDescription("InPerformanceTracker_CatalystMonitorConditionsEncounteredCountsBank1")]
        CatalystMonitorConditionsEncounteredCountsBank1 = 0x03,
        [LocalizedDescription("InPerformanceTracker_CatalystMonitorCompletionCountsBank2")]
        CatalystMonitorCompletionCountsBank2 = 0x04,
        [LocalizedDescription("InPerformanceTracker_CatalystMonitorConditionsEncounteredCountsBank2")]
        CatalystMonitorConditionsEncounteredCountsBank2 = 0x05,
        /// <summary>
        /// O2 sensor counters follow the catalyst layout at 0x06 to 0x09.
        /// </summary>
        [LocalizedDescription("InPerformanceTracker_O2SensorMonitorCompletionCountsBank1")]
        O2SensorMonitorCompletionCountsBank1 = 0x06,
        [LocalizedDescription("InPerformanceTracker_O2SensorMonitorConditionsEncounteredCountsBank1")]
        O2SensorMonitorConditionsEncounteredCountsBank1 = 0x07,
        [LocalizedDescription("InPerformanceTracker_O2SensorMonitorCompletionCountsBank2")]
        O2SensorMonitorCompletionCountsBank2 = 0x08,
        [LocalizedDescription("InPerformanceTracker_O2SensorMonitorConditionsEncounteredCountsBank2")]
        O2SensorMonitorConditionsEncounteredCountsBank2 = 0x09,
        /// <summary>
        /// From 0x0A to 0x0F the EGR/VVT, secondary air and EVAP monitors have one pair each, with
        /// no bank split.
        /// </summary>
        [LocalizedDescription("InPerformanceTracker_EGRAndOrVVTMonitorCompletionConditionCounts")]
        EGRAndOrVVTMonitorCompletionConditionCounts = 0x0a,
        [LocalizedDescription("InPerformanceTracker_EGRAndOrVVTMonitorConditionsEncounteredCounts")]
        EGRAndOrVVTMonitorConditionsEncounteredCounts = 0x0b,
        /// <summary>
        /// Worked pairing: 0x0C is even, so this is the secondary air completion count, and 0x0D is
        /// its encountered count.
        /// </summary>
        [LocalizedDescription("InPerformanceTracker_AIRMonitorCompletionConditionCountsSecondaryAir")]
        AIRMonitorCompletionConditionCountsSecondaryAir = 0x0c,
        [LocalizedDescription("InPerformanceTracker_AIRMonitorConditionsEncounteredCountsSecondaryAir")]
        AIRMonitorConditionsEncounteredCountsSecondaryAir = 0x0d,
        [LocalizedDescription("InPerformanceTracker_EVAPMonitorCompletionConditionCounts")]
        EVAPMonitorCompletionConditionCounts = 0x0e,
        [LocalizedDescription("InPerformanceTracker_EVAPMonitorConditionsEncounteredCounts")]
        EVAPMonitorConditionsEncounteredCounts = 0x0f,
        /// <summary>
        /// Each banked monitor from here spans four values: completion and encountered for bank 1,
        /// then the same for bank 2. Secondary O2 sensor bank 2 therefore starts at 0x12.
        /// </summary>
        [LocalizedDescription("InPerformanceTracker_SecondaryO2SensorMonitorCompletionCountsBank1")]
        SecondaryO2SensorMonitorCompletionCountsBank1 = 0x10,
        [LocalizedDescription("InPerformanceTracker_SecondaryO2SensorMonitorConditionsEncounteredCountsBank1")]
        SecondaryO2SensorMonitorConditionsEncounteredCountsBank1 = 0x11,
        [LocalizedDescription("InPerformanceTracker_SecondaryO2SensorMonitorCompletionCountsBank2")]
        SecondaryO2SensorMonitorCompletionCountsBank2 = 0x12,
        [LocalizedDescription("InPerformanceTracker_SecondaryO2SensorMonitorConditionsEncounteredCountsBank2")]
        SecondaryO2SensorMonitorConditionsEncounteredCountsBank2 = 0x13,
        /// <summary>
        /// Air-fuel ratio imbalance takes 0x14 to 0x17 in the same bank 1 then bank 2 order.
        /// </summary>
        [LocalizedDescription("InPerformanceTracker_AirFuelRatioImbalanceMonitorCompletionCountsBank1")]
        AirFuelRatioImbalanceMonitorCompletionCountsBank1 = 0x14,
        [LocalizedDescription("InPerformanceTracker_AirFuelRatioImbalanceMonitorConditionsEncounteredCountsBank1")]
        AirFuelRatioImbalanceMonitorConditionsEncounteredCountsBank1 = 0x15,
        [LocalizedDescription("InPerformanceTracker_AirFuelRatioImbalanceMonitorCompletionCountsBank2")]
        AirFuelRatioImbalanceMonitorCompletionCountsBank2 = 0x16,
        [LocalizedDescription("InPerformanceTracker_AirFuelRatioImbalanceMonitorConditionsEncounteredCountsBank2")]
        AirFuelRatioImbalanceMonitorConditionsEncounteredCountsBank2 = 0x17,
        /// <summary>
        /// Particulate filter counters occupy 0x18 to 0x1B.
        /// </summary>
        [LocalizedDescription("InPerformanceTracker_ParticulateFilterMonitorCompletionCountsBank1")]
        ParticulateFilterMonitorCompletionCountsBank1 = 0x18,
        [LocalizedDescription("InPerformanceTracker_ParticulateFilterMonitorConditionsEncounteredCountsBank1")]
        ParticulateFilterMonitorConditionsEncounteredCountsBank1 = 0x19,
        [LocalizedDescription("InPerformanceTracker_ParticulateFilterMonitorCompletionCountsBank2")]
        ParticulateFilterMonitorCompletionCountsBank2 = 0x1a,
        /// <summary>
        /// 0x1B is odd, so it is the bank 2 particulate filter encountered count, and it is the
        /// highest value.
        /// </summary>
        [LocalizedDescription("InPerformanceTracker_ParticulateFilterMonitorConditionsEncounteredCountsBank2")]
        ParticulateFilterMonitorConditionsEncounteredCountsBank2 = 0x1b
    }
}
