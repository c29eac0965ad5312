using System;

namespace ItemModels
{
    /// <summary>
    /// The stage a timed performance run is at
    /// </summary>
    internal enum RunStatus
    {
        /// <summary>Not timing: the test is not armed, or no vehicle speed has come in yet</summary>
        Idle,
        /// <summary>Armed: the run starts as the vehicle accelerates</summary>
        Ready,
        /// <summary>Armed, but the vehicle must stop (or slow below the starting speed) first</summary>
        StopRequired,
        /// <summary>Timing a run</summary>
        Running,
        /// <summary>The run reached its end; the test waits to be armed again</summary>
        Completed
    }

    /// <summary>
    /// A timed performance run went to another stage
    /// </summary>
    internal class StatusChangedEventArgs : EventArgs
    {
        private readonly RunStatus status;

        internal StatusChangedEventArgs(RunStatus status)
        {
            this.status = status;
        }

        internal RunStatus GetStatus()
        {
            return status;
        }
    }
}
