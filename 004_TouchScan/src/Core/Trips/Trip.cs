using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WelmeBex.Resources.General;

namespace Trips
{
    /// <summary>
    /// The trip held by a log file: when it started and ended, how far the vehicle went, whether
    /// positions were logged, and the state of the copy of its file
    /// </summary>
    internal class Trip
    {
        private readonly TripRecord record;

        private Trip(TripRecord record)
        {
            this.record = record;
        }

        internal static bool IsDatabaseOpen()
        {
            return SessionLogger.IsOpen;
        }

        /// <summary>
        /// The trip of a log file, found by the file's name, or null when none is known
        /// </summary>
        internal static Trip Load(string logFileName)
        {
            TripRecord found = SessionLogger.Find(logFileName);
            return found == null ? null : new Trip(found);
        }

        internal static void Delete(string logFileName)
        {
            SessionLogger.Delete(logFileName);
        }

        /// <summary>
        /// Starts the trip of a new log file
        /// </summary>
        internal static Trip Create(string logFilePath, string vehicleId, DateTime startTime)
        {
            var trip = new Trip(new TripRecord
            {
                LogFileName = Path.GetFileName(logFilePath),
                LogFilePath = logFilePath,
                VehicleId = vehicleId,
                StartTime = startTime,
                EndTime = startTime,
            });
            SessionLogger.Save(trip.record);
            return trip;
        }

        /// <summary>
        /// The trips whose log file carries a flag
        /// </summary>
        internal static List<Trip> FindFlagged(TripFlags flag)
        {
            return SessionLogger.FindFlagged(flag).Select(r => new Trip(r)).ToList();
        }

        /// <summary>
        /// Text of a duration: hours, minutes and seconds, leaving out the leading parts that are zero
        /// </summary>
        internal static string FormatDuration(TimeSpan duration)
        {
            if (duration.TotalHours >= 1)
            {
                return string.Format(Strings.FriendlyTimespanHoursMinutesFormat, (int)duration.TotalHours, duration.Minutes, duration.Seconds);
            }
            if (duration.Minutes > 0)
            {
                return string.Format(Strings.FriendlyTimespanMinutesSecondsFormat, duration.Minutes, duration.Seconds);
            }
            return string.Format(Strings.FriendlyTimespanSecondsFormat, duration.Seconds);
        }

        internal string GetLogFilePath()
        {
            return record.LogFilePath;
        }

        internal string GetVehicleId()
        {
            return record.VehicleId;
        }

        internal DateTime GetStartTime()
        {
            return record.StartTime;
        }

        internal DateTime GetEndTime()
        {
            return record.EndTime;
        }

        internal TimeSpan GetDuration()
        {
            return record.EndTime - record.StartTime;
        }

        /// <summary>
        /// Distance driven, in kilometres
        /// </summary>
        internal double GetDistance()
        {
            return record.Distance;
        }

        internal bool HasNoLocationData()
        {
            return !record.HasLocation;
        }

        /// <summary>
        /// Carries the trip on to a later time, adding the distance driven since
        /// </summary>
        internal void Extend(DateTime time, double distanceKilometers, bool hasLocation)
        {
            if (time > record.EndTime)
            {
                record.EndTime = time;
            }
            record.Distance += distanceKilometers;
            record.HasLocation |= hasLocation;
        }

        internal void Save()
        {
            SessionLogger.Save(record);
        }

        internal TripFlags GetFlags()
        {
            return (TripFlags)record.Flags;
        }

        internal void SetFlag(TripFlags flag)
        {
            UpdateFlags(flag, TripFlags.None);
        }

        /// <summary>
        /// Sets some flags and clears others, and keeps the result
        /// </summary>
        internal void UpdateFlags(TripFlags set, TripFlags clear)
        {
            record.Flags = (int)(((TripFlags)record.Flags | set) & ~clear);
            SessionLogger.Save(record);
        }
    }
}
