using System.ComponentModel;

namespace ItemModels
{
    /// <summary>
    /// The rows of the quarter mile screen: the distances a run passes, the last first, so that the row after
    /// a distance passed is the distance's value less one
    /// </summary>
    internal enum PerformanceFeatureRows
    {
        [Description("1/4 mile")]
        QuarterMile,
        [Description("1000 ft")]
        FourHundredMeters,
        [Description("1/8 mile")]
        SpeedChange,
        [Description("330 ft")]
        SpeedFinish,
        [Description("60 ft")]
        SpeedStart
    }

    /// <summary>
    /// The distances of a stored quarter mile run whose time and speed the results show
    /// </summary>
    internal enum PerformanceSpeedFeatureTypes
    {
        [Description("60 ft")]
        SixtyFoot,
        [Description("330 ft")]
        ThreeThirtyFoot,
        [Description("1/8 mile")]
        EighthMile,
        [Description("1000 ft")]
        ThousandFoot,
        [Description("1/4 mile")]
        QuarterMile
    }

    /// <summary>
    /// The speeds, in the unit the results are shown in, whose time from standstill the results show
    /// </summary>
    internal enum PerformanceFeatureTypes
    {
        [Description("0-10")]
        ZeroToTen = 10,
        [Description("0-20")]
        ZeroToTwenty = 20,
        [Description("0-30")]
        ZeroToThirty = 30,
        [Description("0-40")]
        ZeroToForty = 40,
        [Description("0-50")]
        ZeroToFifty = 50,
        [Description("0-60")]
        ZeroToSixty = 60,
        [Description("0-70")]
        ZeroToSeventy = 70,
        [Description("0-80")]
        ZeroToEighty = 80,
        [Description("0-90")]
        ZeroToNinety = 90,
        [Description("0-100")]
        ZeroToOneHundred = 100,
        [Description("0-110")]
        ZeroToOneHundredTen = 110,
        [Description("0-120")]
        ZeroToOneHundredTwenty = 120,
        [Description("0-130")]
        ZeroToOneHundredThirty = 130,
        [Description("0-140")]
        ZeroToOneHundredForty = 140,
        [Description("0-150")]
        ZeroToOneHundredFifty = 150,
        [Description("0-160")]
        ZeroToOneHundredSixty = 160,
        [Description("0-170")]
        ZeroToOneHundredSeventy = 170,
        [Description("0-180")]
        ZeroToOneHundredEighty = 180,
        [Description("0-190")]
        ZeroToOneHundredNinety = 190,
        [Description("0-200")]
        ZeroToTwoHundred = 200
    }

    /// <summary>
    /// The distances of a quarter mile run, in metres
    /// </summary>
    internal static class PerformanceDistances
    {
        private const double MetersPerFoot = 0.3048;
        private const double MetersPerMile = 1609.344;

        internal static double GetMeters(PerformanceSpeedFeatureTypes feature)
        {
            switch (feature)
            {
                case PerformanceSpeedFeatureTypes.SixtyFoot:
                    return 60 * MetersPerFoot;
                case PerformanceSpeedFeatureTypes.ThreeThirtyFoot:
                    return 330 * MetersPerFoot;
                case PerformanceSpeedFeatureTypes.EighthMile:
                    return MetersPerMile / 8;
                case PerformanceSpeedFeatureTypes.ThousandFoot:
                    return 1000 * MetersPerFoot;
                default:
                    return MetersPerMile / 4;
            }
        }

        internal static double GetMeters(PerformanceFeatureRows row)
        {
            switch (row)
            {
                case PerformanceFeatureRows.SpeedStart:
                    return GetMeters(PerformanceSpeedFeatureTypes.SixtyFoot);
                case PerformanceFeatureRows.SpeedFinish:
                    return GetMeters(PerformanceSpeedFeatureTypes.ThreeThirtyFoot);
                case PerformanceFeatureRows.SpeedChange:
                    return GetMeters(PerformanceSpeedFeatureTypes.EighthMile);
                case PerformanceFeatureRows.FourHundredMeters:
                    return GetMeters(PerformanceSpeedFeatureTypes.ThousandFoot);
                default:
                    return GetMeters(PerformanceSpeedFeatureTypes.QuarterMile);
            }
        }
    }
}
