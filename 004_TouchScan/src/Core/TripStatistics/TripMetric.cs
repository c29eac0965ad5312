using System.ComponentModel;
using WelmeBex.Resources.General;

namespace TripStatistics
{
    /// <summary>
    /// The value of the trips shown in the trip statistics
    /// </summary>
    internal enum TripMetric
    {
        [GeneralResourcefulDescription(StringsKeys.DistanceText)]
        Distance = 0,
        [Description("Fuel used")]
        FuelUsed = 1,
        [GeneralResourcefulDescription(StringsKeys.FuelEconomyText)]
        FuelEconomy = 2,
        [Description("Driving time")]
        Duration = 3,
        [Description("Average speed")]
        AverageSpeed = 4,
        [Description("Fuel cost")]
        Cost = 5,
    }

    /// <summary>
    /// The span of time each bar of the trip statistics sums up
    /// </summary>
    internal enum SummaryPeriod
    {
        [Description("Trip")]
        Trip = 0,
        [Description("Hour")]
        Hour = 1,
        [Description("Day")]
        Day = 2,
        [Description("Week")]
        Week = 3,
        [Description("Month")]
        Month = 4,
        [Description("Year")]
        Year = 5,
    }
}
