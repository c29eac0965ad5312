using System;
using System.Globalization;
using System.IO;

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

        /// <summary>
        /// The name an exported settings file is stored under elsewhere: its own name with the time of the export, "OBD Fusion Settings 20240131_142502.zip"
        /// </summary>
        internal static string BuildSettingsExportFileName(string exportFilePath, DateTime time)
        {
            return Path.GetFileNameWithoutExtension(exportFilePath) + " " + FormatTimestamp(time) + Path.GetExtension(exportFilePath);
        }
    }
}
