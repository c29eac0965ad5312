using System.Collections.Generic;
using ApplicationModel;
using LocationModel;

namespace ItemModels
{
    /// <summary>
    /// A completed quarter mile run to store: its vehicle speeds, from the last one at rest, and the phone's positions
    /// </summary>
    internal class PerformanceRunResult
    {
        /// <param name="tag">The text the performance screen tags its results with</param>
        internal PerformanceRunResult(IList<PidValue> speedSamples, IList<LocationSnapshot> locationSamples, string vehicleId, string tag)
        {
            SpeedSamples = speedSamples ?? new List<PidValue>();
            LocationSamples = locationSamples ?? new List<LocationSnapshot>();
            VehicleId = vehicleId;
            Tag = tag;
        }

        internal IList<PidValue> SpeedSamples { get; }

        internal IList<LocationSnapshot> LocationSamples { get; }

        internal string VehicleId { get; }

        internal string Tag { get; }
    }
}
