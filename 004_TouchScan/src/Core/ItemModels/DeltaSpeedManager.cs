using System;
using System.Collections.Generic;
using App.Helpers;
using ApplicationModel;
using Dashboards;
using LocationModel;

namespace ItemModels
{
    /// <summary>
    /// Times a quarter mile run from standstill: the time at each distance of <see cref="PerformanceFeatureRows"/>
    /// from the vehicle speed, with the speeds and the phone's positions of the run for its results
    /// </summary>
    internal class DeltaSpeedManager : TimedRun
    {
        private readonly LocationService locationService;
        private readonly List<LocationSnapshot> locations = new List<LocationSnapshot>();
        private PerformanceFeatureRows nextRow;

        internal event EventHandler<ElapsedTimeEventArgs> ElapsedTimeUpdated;
        internal event EventHandler<PerformanceFeatureCompletedEventArgs> PerformanceFeatureCompleted;

        /// <summary>
        /// A run in progress was given up before the quarter mile
        /// </summary>
        internal event EventHandler TrackingReset;

        /// <summary>
        /// A run started, or completed the quarter mile
        /// </summary>
        internal event EventHandler<TrackingStateChangedEventArgs> TrackingStateChanged;

        internal DeltaSpeedManager(ItemContext context, AppInfo clock, LocationService locationService, ErrorReporter reporter)
            : base(context, clock, reporter)
        {
            this.locationService = locationService;
            if (locationService != null)
            {
                locationService.LocationChanged += OnLocationChanged;
            }
        }

        internal RunStatus Status
        {
            get { return CurrentStatus; }
        }

        /// <summary>
        /// True arms the test for the next run, false stops timing
        /// </summary>
        internal void SetTrackingEnabled(bool enabled)
        {
            if (enabled)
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
            return speed <= 0d;
        }

        protected override void OnRunStarted()
        {
            nextRow = PerformanceFeatureRows.SpeedStart;
            lock (locations)
            {
                locations.Clear();
            }
            Raise(() => TrackingStateChanged?.Invoke(this, new TrackingStateChangedEventArgs(false, null, null)));
        }

        protected override void OnRunSpeed()
        {
            double elapsed = Trace.GetElapsedSeconds();
            Raise(() => ElapsedTimeUpdated?.Invoke(this, new ElapsedTimeEventArgs(elapsed)));
            while (nextRow >= PerformanceFeatureRows.QuarterMile)
            {
                PerformanceFeatureRows row = nextRow;
                double distance = PerformanceDistances.GetMeters(row);
                double time;
                double speed;
                if (!Trace.TryGetTimeAtDistance(distance, out time, out speed))
                {
                    break;
                }
                Raise(() => PerformanceFeatureCompleted?.Invoke(this, new PerformanceFeatureCompletedEventArgs(row, time, distance)));
                nextRow = row - 1;
                if (row == PerformanceFeatureRows.QuarterMile)
                {
                    CompleteRun();
                    List<PidValue> speeds = new List<PidValue>(RunSpeeds);
                    List<LocationSnapshot> positions;
                    lock (locations)
                    {
                        positions = new List<LocationSnapshot>(locations);
                    }
                    Raise(() => TrackingStateChanged?.Invoke(this, new TrackingStateChangedEventArgs(true, speeds, positions)));
                }
            }
        }

        protected override void OnRunAborted()
        {
            Raise(() => TrackingReset?.Invoke(this, EventArgs.Empty));
        }

        private void OnLocationChanged(object sender, LocationChangedArgs e)
        {
            if (CurrentStatus == RunStatus.Running && e.GetLocation() != null)
            {
                lock (locations)
                {
                    locations.Add(e.GetLocation());
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (locationService != null)
            {
                locationService.LocationChanged -= OnLocationChanged;
            }
        }
    }
}
