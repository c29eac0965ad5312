using System;
using System.Collections.Generic;
using ItemModels;

namespace ConfigurationModel
{
    /// <summary>
    /// A log file was closed
    /// </summary>
    internal class LogFileEventArgs : EventArgs
    {
        private readonly string filePath;
        private readonly Trips.Trip trip;

        internal LogFileEventArgs(string filePath, Trips.Trip trip)
        {
            this.filePath = filePath;
            this.trip = trip;
        }

        internal string GetFilePath()
        {
            return filePath;
        }

        /// <summary>
        /// The trip the file holds, or null when none was recorded
        /// </summary>
        internal Trips.Trip GetTrip()
        {
            return trip;
        }
    }

    /// <summary>
    /// A record was written to the log
    /// </summary>
    internal class LoggableItemChangedEventArgs : EventArgs
    {
        private readonly LogSnapshot snapshot;

        internal LoggableItemChangedEventArgs(LogSnapshot snapshot)
        {
            this.snapshot = snapshot;
        }

        internal LogSnapshot GetSnapshot()
        {
            return snapshot;
        }
    }

    /// <summary>
    /// The values of the logged items in one record of the log, in metric units
    /// </summary>
    internal class LogSnapshot
    {
        private readonly List<KeyValuePair<LoggableItem, double>> values;

        internal LogSnapshot(IEnumerable<KeyValuePair<LoggableItem, double>> values)
        {
            this.values = new List<KeyValuePair<LoggableItem, double>>(values);
        }

        internal IList<KeyValuePair<LoggableItem, double>> GetValues()
        {
            return values;
        }
    }
}
