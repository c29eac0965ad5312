using Android.Widget;
using ApplicationModel;

namespace App.Diagnostics
{
    internal partial class ReadinessListFragment
    {
        private ProgressBar progressBar;
        private MonitorStatus currentStatus;

        /// <summary>
        /// The summary line of the readiness list: the vehicle's monitor status judged by a readiness standard
        /// </summary>
        private partial class ReadinessRow
        {
            /// <summary>
            /// The number of supported non-continuous monitors that have not completed
            /// </summary>
            internal int NotReadyMonitors;

            internal MonitorStatus Status { get; }

            internal MonitorType Standard { get; }

            /// <summary>
            /// True when the vehicle passes the standard's readiness check
            /// </summary>
            internal bool IsReady { get; }
        }
    }
}
