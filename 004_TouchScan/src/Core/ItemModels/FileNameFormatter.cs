using System;
using System.Globalization;

namespace ItemModels
{
    /// <summary>
    /// Parts of the names of the files the application writes
    /// </summary>
    internal static class FileNameFormatter
    {
        /// <summary>
        /// A time as a file name can hold it and as the names sort: "20240131_142502"
        /// </summary>
        internal static string FormatTimestamp(DateTime time)
        {
            return time.ToString("yyyyMMdd_HHmmss", CultureInfo.InvariantCulture);
        }
    }
}
