using System.ComponentModel;
using WelmeBex.Resources.General;

namespace Trips
{
    /// <summary>
    /// How long after a disconnection a new connection to the same vehicle still continues the same trip, in minutes
    /// </summary>
    internal enum TripContinuationTime
    {
        [GeneralResourcefulDescription(StringsKeys.NoneText)]
        None = 0,
        [Description("1 min")]
        OneMinute = 1,
        [Description("5 min")]
        FiveMinutes = 5,
        [Description("10 min")]
        TenMinutes = 10,
        [Description("15 min")]
        FifteenMinutes = 15,
        [Description("30 min")]
        ThirtyMinutes = 30,
        [Description("60 min")]
        SixtyMinutes = 60,
    }
}
