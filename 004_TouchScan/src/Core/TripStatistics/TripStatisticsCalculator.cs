using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using App.Devices;
using ApplicationModel;
using TripData;

namespace TripStatistics
{
    /// <summary>
    /// Groups the trips of a vehicle by period and gives their values in the user's units
    /// </summary>
    internal static class TripStatisticsCalculator
    {
        private const int TripsPerPage = 10;

        /// <summary>
        /// The trips of a page of periods
        /// </summary>
        /// <param name="vehicle">Vehicle</param>
        /// <param name="period">Span of each group</param>
        /// <param name="offset">Number of pages before the newest one</param>
        internal static TripGroupCollection GetTripGroups(Sensors.Vehicle vehicle, SummaryPeriod period, int offset)
        {
            int count = GetPeriodsPerPage(period);
            string vehicleId = vehicle.GetId();
            var groups = new List<TripGroup>();

            if (period == SummaryPeriod.Trip)
            {
                List<TripEntry> trips = TripStatsStore.GetLatestTrips(vehicleId, offset * TripsPerPage, TripsPerPage)
                    .OrderBy(t => t.StartTime)
                    .Select(ToEntry)
                    .ToList();
                if (trips.Count > 0)
                {
                    groups.Add(new TripGroup(trips[0].GetStartTime(), trips[trips.Count - 1].GetEndTime(), trips));
                }
                return new TripGroupCollection(vehicle, period, offset, count, groups);
            }

            DateTime pageStart = GetPageStart(period, offset, count);
            DateTime pageEnd = Advance(pageStart, period, count);
            List<TripEntry> entries = TripStatsStore.GetTrips(vehicleId, pageStart, pageEnd).Select(ToEntry).ToList();
            for (int i = 0; i < count; i++)
            {
                DateTime start = Advance(pageStart, period, i);
                DateTime end = Advance(pageStart, period, i + 1);
                groups.Add(new TripGroup(start, end, entries.Where(e => e.GetStartTime() >= start && e.GetStartTime() < end)));
            }
            return new TripGroupCollection(vehicle, period, offset, count, groups);
        }

        /// <summary>
        /// Text of the span of time a page of periods covers
        /// </summary>
        internal static string GetRangeDescription(SummaryPeriod period, int offset, int count)
        {
            if (period == SummaryPeriod.Trip)
            {
                int newest = offset * TripsPerPage + 1;
                return string.Format(CultureInfo.CurrentCulture, WelmeBex.Resources.General.Strings.TripStatsRangeFormatString, newest, newest + TripsPerPage - 1);
            }

            DateTime start = GetPageStart(period, offset, count);
            DateTime last = Advance(start, period, count).AddTicks(-1);
            string format = period == SummaryPeriod.Hour ? "g" : period == SummaryPeriod.Year ? "yyyy" : period == SummaryPeriod.Month ? "Y" : "d";
            return string.Format(CultureInfo.CurrentCulture, "{0} – {1}", start.ToString(format, CultureInfo.CurrentCulture), last.ToString(format, CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// The unit a metric is shown in; none for the cost, which is in the user's currency
        /// </summary>
        internal static UnitConversion GetUnit(TripMetric metric, ConfigDocument units)
        {
            switch (metric)
            {
                case TripMetric.Distance: return units.GetUnit(ParameterKind.Distance);
                case TripMetric.FuelUsed: return units.GetUnit(ParameterKind.FluidVolume);
                case TripMetric.FuelEconomy: return units.GetUnit(ParameterKind.FuelEconomy);
                case TripMetric.Duration: return units.GetUnit(ParameterKind.Minutes);
                case TripMetric.AverageSpeed: return units.GetUnit(ParameterKind.Speed);
                default: return null;
            }
        }

        /// <summary>
        /// The value of a metric for a trip or period, in the unit <see cref="GetUnit"/> gives
        /// </summary>
        internal static double GetValue(Sensors.Vehicle vehicle, TripEntry entry, TripMetric metric, ConfigDocument units)
        {
            switch (metric)
            {
                case TripMetric.Distance:
                    return Convert(metric, units, entry.GetDistance());
                case TripMetric.FuelUsed:
                    return Convert(metric, units, entry.GetFuelUsed());
                case TripMetric.FuelEconomy:
                    return entry.GetDistance() > 0 ? Convert(metric, units, entry.GetFuelUsed() * 100 / entry.GetDistance()) : 0;
                case TripMetric.Duration:
                    return Convert(metric, units, entry.GetDrivingTime().TotalMinutes);
                case TripMetric.AverageSpeed:
                    double hours = entry.GetDrivingTime().TotalHours;
                    return hours > 0 ? Convert(metric, units, entry.GetDistance() / hours) : 0;
                case TripMetric.Cost:
                    return Convert(TripMetric.FuelUsed, units, entry.GetFuelUsed()) * vehicle.GetFuelCost();
                default:
                    return 0;
            }
        }

        private static double Convert(TripMetric metric, ConfigDocument units, double value)
        {
            UnitConversion unit = GetUnit(metric, units);
            return unit == null || unit.Convert == null ? value : unit.Convert(value);
        }

        private static TripEntry ToEntry(TripStatsRecord trip)
        {
            return new TripEntry(trip.StartTime, trip.EndTime, trip.Distance, trip.FuelUsed, trip.EndTime - trip.StartTime);
        }

        private static int GetPeriodsPerPage(SummaryPeriod period)
        {
            switch (period)
            {
                case SummaryPeriod.Trip: return TripsPerPage;
                case SummaryPeriod.Hour: return 24;
                case SummaryPeriod.Day: return 7;
                case SummaryPeriod.Week: return 8;
                case SummaryPeriod.Month: return 12;
                default: return 5;
            }
        }

        /// <summary>
        /// Start of the first period of a page: the newest page ends with the current period
        /// </summary>
        private static DateTime GetPageStart(SummaryPeriod period, int offset, int count)
        {
            DateTime now = DateTime.Now;
            DateTime current;
            switch (period)
            {
                case SummaryPeriod.Hour:
                    current = new DateTime(now.Year, now.Month, now.Day, now.Hour, 0, 0);
                    break;
                case SummaryPeriod.Week:
                    int back = ((int)now.DayOfWeek - (int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek + 7) % 7;
                    current = now.Date.AddDays(-back);
                    break;
                case SummaryPeriod.Month:
                    current = new DateTime(now.Year, now.Month, 1);
                    break;
                case SummaryPeriod.Year:
                    current = new DateTime(now.Year, 1, 1);
                    break;
                default:
                    current = now.Date;
                    break;
            }
            return Advance(current, period, -(offset * count + count - 1));
        }

        private static DateTime Advance(DateTime time, SummaryPeriod period, int periods)
        {
            switch (period)
            {
                case SummaryPeriod.Hour: return time.AddHours(periods);
                case SummaryPeriod.Week: return time.AddDays(7 * periods);
                case SummaryPeriod.Month: return time.AddMonths(periods);
                case SummaryPeriod.Year: return time.AddYears(periods);
                default: return time.AddDays(periods);
            }
        }
    }
}
