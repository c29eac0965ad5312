using System;
using App.Devices;
using ApplicationModel;
using Dashboards;

namespace ItemModels
{
    /// <summary>
    /// Times the vehicle from a starting speed to a finishing speed (such as 0 to 60 mph): the run starts as the
    /// speed rises past the starting speed and ends at the finishing speed, or fails if the speed falls back to
    /// the starting speed first
    /// </summary>
    internal class DeltaSpeedOperationView : TimedRun
    {
        private double startingSpeedMph;
        private double finishingSpeedMph = 60d;

        internal event EventHandler<TimeUpdatedEventArgs> TimeUpdated;
        internal event EventHandler<CompleteEventArgs> Complete;
        internal event EventHandler<RunFinishedEventArgs> RunFinished;

        internal DeltaSpeedOperationView(ItemContext context, AppInfo clock, ErrorReporter reporter)
            : base(context, clock, reporter)
        {
        }

        internal double GetStartingSpeedMPH()
        {
            return startingSpeedMph;
        }

        internal void SetStartingSpeedMPH(double speed)
        {
            startingSpeedMph = speed;
        }

        internal double GetFinishingSpeedMPH()
        {
            return finishingSpeedMph;
        }

        internal void SetFinishingSpeedMPH(double speed)
        {
            finishingSpeedMph = speed;
        }

        internal RunStatus GetStatus()
        {
            return CurrentStatus;
        }

        /// <summary>
        /// True arms the test for the next run, false stops timing
        /// </summary>
        internal void StartRecording(bool start)
        {
            if (start)
            {
                Arm();
            }
            else
            {
                Disarm();
            }
        }

        protected override bool IsAtRest(double speed)
        {
            return UnitConversions.ToSpeedUnit2(speed) <= startingSpeedMph;
        }

        protected override void OnRunStarted()
        {
        }

        protected override void OnRunSpeed()
        {
            double start;
            double finish;
            if (Trace.TryGetTimeAtSpeed(ToKilometersPerHour(finishingSpeedMph), out finish) &&
                Trace.TryGetTimeAtSpeed(ToKilometersPerHour(startingSpeedMph), out start))
            {
                double time = Math.Max(0d, finish - start);
                CompleteRun();
                Raise(() => TimeUpdated?.Invoke(this, new TimeUpdatedEventArgs(time)));
                Raise(() => Complete?.Invoke(this, new CompleteEventArgs(time)));
                Raise(() => RunFinished?.Invoke(this, new RunFinishedEventArgs(true, time)));
            }
        }

        protected override void OnRunAborted()
        {
            double start;
            double elapsed = Trace.GetElapsedSeconds();
            if (Trace.TryGetTimeAtSpeed(ToKilometersPerHour(startingSpeedMph), out start))
            {
                elapsed = Math.Max(0d, elapsed - start);
            }
            Raise(() => RunFinished?.Invoke(this, new RunFinishedEventArgs(false, elapsed)));
        }

        private static double ToKilometersPerHour(double mph)
        {
            return mph / UnitConversions.MilesPerKm;
        }
    }
}
