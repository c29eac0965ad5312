using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace TripStatistics
{
    /// <summary>
    /// One trip of the statistics, or the sum of the trips of a period
    /// </summary>
    internal class TripEntry
    {
        private readonly DateTime startTime;
        private readonly DateTime endTime;
        private readonly double distance;
        private readonly double fuelUsed;
        private readonly TimeSpan drivingTime;

        /// <param name="startTime">Start of the trip or of the period</param>
        /// <param name="endTime">End of the trip or of the period</param>
        /// <param name="distance">Distance in kilometres</param>
        /// <param name="fuelUsed">Fuel used in litres</param>
        /// <param name="drivingTime">Time spent driving</param>
        internal TripEntry(DateTime startTime, DateTime endTime, double distance, double fuelUsed, TimeSpan drivingTime)
        {
            this.startTime = startTime;
            this.endTime = endTime;
            this.distance = distance;
            this.fuelUsed = fuelUsed;
            this.drivingTime = drivingTime;
        }

        internal DateTime GetStartTime()
        {
            return startTime;
        }

        internal DateTime GetEndTime()
        {
            return endTime;
        }

        /// <summary>
        /// Distance in kilometres
        /// </summary>
        internal double GetDistance()
        {
            return distance;
        }

        /// <summary>
        /// Fuel used in litres
        /// </summary>
        internal double GetFuelUsed()
        {
            return fuelUsed;
        }

        internal TimeSpan GetDrivingTime()
        {
            return drivingTime;
        }
    }

    /// <summary>
    /// The trips of one period, oldest first
    /// </summary>
    internal class TripGroup : IEnumerable<TripEntry>
    {
        private readonly DateTime start;
        private readonly DateTime end;
        private readonly List<TripEntry> trips;

        internal TripGroup(DateTime start, DateTime end, IEnumerable<TripEntry> trips)
        {
            this.start = start;
            this.end = end;
            this.trips = trips.ToList();
        }

        /// <summary>
        /// The sum of the trips of the period, dated at the period's start
        /// </summary>
        internal TripEntry GetSummary()
        {
            return new TripEntry(start, end,
                trips.Sum(t => t.GetDistance()),
                trips.Sum(t => t.GetFuelUsed()),
                TimeSpan.FromTicks(trips.Sum(t => t.GetDrivingTime().Ticks)));
        }

        public IEnumerator<TripEntry> GetEnumerator()
        {
            return trips.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// The periods shown at once in the trip statistics of a vehicle, oldest first
    /// </summary>
    internal class TripGroupCollection : IEnumerable<TripGroup>
    {
        private readonly Sensors.Vehicle vehicle;
        private readonly SummaryPeriod period;
        private readonly int offset;
        private readonly int periodCount;
        private readonly List<TripGroup> groups;

        /// <param name="vehicle">Vehicle of the trips</param>
        /// <param name="period">Span of each group</param>
        /// <param name="offset">Number of pages of periods before the newest page</param>
        /// <param name="periodCount">Number of periods in a page</param>
        /// <param name="groups">The groups</param>
        internal TripGroupCollection(Sensors.Vehicle vehicle, SummaryPeriod period, int offset, int periodCount, IEnumerable<TripGroup> groups)
        {
            this.vehicle = vehicle;
            this.period = period;
            this.offset = offset;
            this.periodCount = periodCount;
            this.groups = groups.ToList();
        }

        internal Sensors.Vehicle GetVehicle()
        {
            return vehicle;
        }

        internal SummaryPeriod GetPeriod()
        {
            return period;
        }

        internal int GetOffset()
        {
            return offset;
        }

        internal int GetPeriodCount()
        {
            return periodCount;
        }

        public IEnumerator<TripGroup> GetEnumerator()
        {
            return groups.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
