using System;
using System.Globalization;
using System.IO;

namespace ConfigurationModel
{
    /// <summary>
    /// A log file of a vehicle
    /// </summary>
    internal class LogFile
    {
        private readonly string fullPath;

        internal LogFile(string fullPath)
        {
            this.fullPath = fullPath;
        }

        internal string GetFullPath()
        {
            return fullPath;
        }

        /// <summary>
        /// Name of the file without its folder and extension
        /// </summary>
        internal string GetDisplayName()
        {
            return Path.GetFileNameWithoutExtension(fullPath);
        }

        internal DateTime GetLastWriteTime()
        {
            return File.GetLastWriteTime(fullPath);
        }

        /// <summary>
        /// Size of the file in bytes, kilobytes or megabytes
        /// </summary>
        internal string GetFileSizeText()
        {
            long size = File.Exists(fullPath) ? new FileInfo(fullPath).Length : 0;
            if (size < 1024)
            {
                return string.Format(CultureInfo.CurrentCulture, "{0} B", size);
            }
            if (size < 1024 * 1024)
            {
                return string.Format(CultureInfo.CurrentCulture, "{0:0.#} KB", size / 1024d);
            }
            return string.Format(CultureInfo.CurrentCulture, "{0:0.#} MB", size / (1024d * 1024d));
        }
    }

    /// <summary>
    /// What the list of log files shows of a log file: its title and subtitle, and the trip it holds
    /// </summary>
    internal class LogFileInfo
    {
        private readonly LogFile logFile;
        private readonly Trips.Trip trip;
        private readonly string displayName;
        private readonly string timestampText;
        private readonly bool placeholder;

        /// <param name="logFile">The file</param>
        /// <param name="trip">The trip it holds, or null when none is known</param>
        /// <param name="displayName">Title</param>
        /// <param name="timestampText">Subtitle</param>
        /// <param name="placeholder">True for the file still being written, which cannot be opened yet</param>
        internal LogFileInfo(LogFile logFile, Trips.Trip trip, string displayName, string timestampText, bool placeholder)
        {
            this.logFile = logFile;
            this.trip = trip;
            this.displayName = displayName;
            this.timestampText = timestampText;
            this.placeholder = placeholder;
        }

        internal LogFile GetLogFile()
        {
            return logFile;
        }

        internal Trips.Trip GetTrip()
        {
            return trip;
        }

        internal string GetDisplayName()
        {
            return displayName;
        }

        internal string GetTimestampText()
        {
            return timestampText;
        }

        internal bool IsPlaceholder()
        {
            return placeholder;
        }
    }
}
