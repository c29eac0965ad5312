using System;

namespace ItemModels
{
    /// <summary>
    /// A delta speed run measured a time (DeltaSpeedOperationView.TimeUpdated)
    /// </summary>
    internal class TimeUpdatedEventArgs : EventArgs
    {
        private readonly double timeSeconds;

        internal TimeUpdatedEventArgs(double timeSeconds)
        {
            this.timeSeconds = timeSeconds;
        }

        internal double GetTimeSeconds()
        {
            return timeSeconds;
        }
    }

    /// <summary>
    /// A delta speed run reached its finishing speed (DeltaSpeedOperationView.Complete)
    /// </summary>
    internal class CompleteEventArgs : EventArgs
    {
        private readonly double timeSeconds;

        internal CompleteEventArgs(double timeSeconds)
        {
            this.timeSeconds = timeSeconds;
        }

        internal double GetTimeSeconds()
        {
            return timeSeconds;
        }
    }

    /// <summary>
    /// A delta speed run ended: at its finishing speed, or before it because the vehicle slowed (DeltaSpeedOperationView.RunFinished)
    /// </summary>
    internal class RunFinishedEventArgs : EventArgs
    {
        private readonly bool successful;
        private readonly double timeSeconds;

        internal RunFinishedEventArgs(bool successful, double timeSeconds)
        {
            this.successful = successful;
            this.timeSeconds = timeSeconds;
        }

        /// <summary>
        /// True when the run reached its finishing speed
        /// </summary>
        internal bool IsSuccessful()
        {
            return successful;
        }

        /// <summary>
        /// Seconds from the starting speed to the finishing speed, or to the end of a failed run
        /// </summary>
        internal double GetTimeSeconds()
        {
            return timeSeconds;
        }
    }

    /// <summary>
    /// The time since the start of a quarter mile run (DeltaSpeedManager.ElapsedTimeUpdated)
    /// </summary>
    internal class ElapsedTimeEventArgs : EventArgs
    {
        internal ElapsedTimeEventArgs(double elapsedSeconds)
        {
            ElapsedSeconds = elapsedSeconds;
        }

        internal double ElapsedSeconds { get; }
    }

    /// <summary>
    /// A quarter mile run passed one of its distances (DeltaSpeedManager.PerformanceFeatureCompleted)
    /// </summary>
    internal class PerformanceFeatureCompletedEventArgs : EventArgs
    {
        internal PerformanceFeatureCompletedEventArgs(PerformanceFeatureRows feature, double elapsedSeconds, double distance)
        {
            Feature = feature;
            ElapsedSeconds = elapsedSeconds;
            Distance = distance;
        }

        internal PerformanceFeatureRows Feature { get; }

        /// <summary>
        /// Seconds from the start of the run to the distance
        /// </summary>
        internal double ElapsedSeconds { get; }

        /// <summary>
        /// The distance passed, in metres
        /// </summary>
        internal double Distance { get; }
    }
}
