using System;
using System.Collections.Generic;
using ApplicationModel;
using LocationModel;

namespace ItemModels
{
    /// <summary>
    /// A performance run started or ended; when it ended, the speeds and positions it recorded
    /// </summary>
    internal class TrackingStateChangedEventArgs : EventArgs
    {
        internal TrackingStateChangedEventArgs(bool isCompleted, IList<PidValue> speedSamples, IList<LocationSnapshot> locationSamples)
        {
            IsCompleted = isCompleted;
            SpeedSamples = speedSamples ?? new List<PidValue>();
            LocationSamples = locationSamples ?? new List<LocationSnapshot>();
        }

        /// <summary>
        /// True when the run ended; false when it started
        /// </summary>
        internal bool IsCompleted { get; }

        /// <summary>
        /// The vehicle speeds read during the run, oldest first
        /// </summary>
        internal IList<PidValue> SpeedSamples { get; }

        /// <summary>
        /// The positions of the phone during the run, oldest first
        /// </summary>
        internal IList<LocationSnapshot> LocationSamples { get; }
    }
}
