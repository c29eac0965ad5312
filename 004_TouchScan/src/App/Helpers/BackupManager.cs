/*
 * Packs selected groups of app settings into a zip archive and unpacks them back into the running
 * app. CreateBackup gathers BackupEntry pairs, each a file on disk plus a name in the archive that
 * starts with its scope's folder name, and WriteArchive streams them into the zip. Restore expands
 * the requested BackupScope flags into single scopes, extracts only the matching folders into a
 * temporary directory with ExtractArchive, and hands each folder to RestoreScope, which copies or
 * imports files and adds lines to an ImportReport. Both directions depend on GetFolderName giving
 * the same folder for a scope.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using global::Android.Content;
using global::Android.Database.Sqlite;
using Java.Util.Zip;
using App.Fragments;
using App.Localization;

namespace App.Helpers
{
    internal static class BackupManager
    {
        /// <summary>
        /// Pairs a file to read from disk with the name it gets inside the archive; WriteArchive
        /// opens SourcePath and writes its bytes under EntryName.
        /// </summary>
        private class BackupEntry
        {
            private string sourcePath;

            private string entryName;

            internal string SourcePath
            {
                get
                {
                    return this.sourcePath;
                }
                set
                {
                    this.sourcePath = value;
                }
            }

            internal string EntryName
            {
                get
                {
                    return entryName;
                }
                set
                {
                    entryName = value;
                }
            }
        }

        /// <summary>
        /// Bit flags, so one value can request several groups; All is 0x7F, the OR of the seven
        /// single flags (1+2+4+8+16+32+64 = 127). Each attribute carries the localized label for
        /// its group.
        /// </summary>
        [Flags]
        internal enum BackupScope
        {
            None = 0,
            [WelmeBex.Resources.General.GeneralResourcefulDescription(WelmeBex.Resources.General.StringsKeys.PreferencesText)]
            Preferences = 1,
            [WelmeBex.Resources.General.GeneralResourcefulDescription(WelmeBex.Resources.General.StringsKeys.GraphSettingsText)]
            GraphSettings = 2,
            [WelmeBex.Resources.General.GeneralResourcefulDescription(WelmeBex.Resources.General.StringsKeys.LogSetupText)]
            LogSetup = 4,
            [WelmeBex.Resources.General.GeneralResourcefulDescription(WelmeBex.Resources.General.StringsKeys.UserDefinedPIDsText)]
            UserPids = 8,
            [WelmeBex.Resources.General.GeneralResourcefulDescription(WelmeBex.Resources.General.StringsKeys.VehicleEditorText)]
            VehicleEditor = 0x10,
            [WelmeBex.Resources.General.GeneralResourcefulDescription(WelmeBex.Resources.General.StringsKeys.TripStatsText)]
            TripStats = 0x20,
            [WelmeBex.Resources.General.GeneralResourcefulDescription(WelmeBex.Resources.General.StringsKeys.DashboardsText)]
            Dashboards = 0x40,
            [WelmeBex.Resources.General.GeneralResourcefulDescription(WelmeBex.Resources.General.StringsKeys.SelectAllText)]
            All = 0x7F
        }

        /// <summary>
        /// Name of the preferences snapshot; CreateBackup writes it into the scratch folder and
        /// RestoreScope looks for the same name in the extracted Preferences folder.
        /// </summary>
        private static readonly string PreferencesFileName;

        internal static readonly string BackupPrefix;

        /// <summary>
        /// Archive file name used when CreateBackup writes into a folder.
        /// </summary>
        internal static readonly string BackupFileName;

        static BackupManager()
        {
            PreferencesFileName = StringTable.DecodeText170();
            BackupPrefix = StringTable.DecodeText171();
            // Built from the product name, product code and BackupPrefix, so BackupPrefix has to
            // be assigned first, as on the line above.
            BackupFileName = AppCore.ProductName + StringTable.DecodeText172() + AppCore.ProductCode + StringTable.DecodeText173() + BackupPrefix;
        }

        /// <summary>
        /// Returns null when no scope is selected. Otherwise it collects entries scope by scope,
        /// writes the archive, and returns the path of the file it created or, when the caller
        /// passes a stream, a fixed StringTable text instead of a path. Most scopes skip files that
        /// don't exist, so a selected scope may add no entries.
        /// </summary>
        internal static string CreateBackup(string pFolder, Stream pStream, BackupScope pSettingsToBackup)
        {
            if (pSettingsToBackup == BackupScope.None)
            {
                return null;
            }

            var list = new List<BackupEntry>();
            // Scratch folder for files that have to be generated rather than copied, here the
            // preferences snapshot; it is deleted recursively once the archive is written.
            var text = Path.Combine(AppCore.DocumentsDirectory, StringTable.DecodeText184());
            if (!Directory.Exists(text))
            {
                Directory.CreateDirectory(text);
            }

            if (pSettingsToBackup.HasFlag(BackupScope.Preferences))
            {
                // Every entry name is the scope's folder name, a StringTable text and the live
                // file's own name. ExtractArchive matches the part before the first '/' against
                // folder names, and RestoreScope finds each file by the live file's name, so both
                // parts must keep the shape built here.
                var text2 = GetFolderName(BackupScope.Preferences) + StringTable.DecodeText185();
                var text3 = Path.Combine(text, PreferencesFileName);
                // Preferences are serialized into a fresh file rather than copied; the two other
                // preference files are added only if they exist.
                AppCore.Preferences.SaveSettings(text3);
                list.Add(new BackupEntry{SourcePath = text3, EntryName = text2 + Path.GetFileName(text3)});
                var text4 = AppCore.LocalStore.SettingsFilePath;
                if (File.Exists(text4))
                {
                    list.Add(new BackupEntry{SourcePath = text4, EntryName = text2 + Path.GetFileName(text4)});
                }

                var text5 = AppCore.SettingsFile;
                if (File.Exists(text5))
                {
                    list.Add(new BackupEntry{SourcePath = text5, EntryName = text2 + Path.GetFileName(text5)});
                }
            }

            if (pSettingsToBackup.HasFlag(BackupScope.Dashboards))
            {
                foreach (var item in AppCore.ItemBinder.ListDashboardFiles())
                {
                    list.Add(new BackupEntry{SourcePath = item, EntryName = GetFolderName(BackupScope.Dashboards) + StringTable.DecodeText185() + Path.GetFileName(item)});
                }

                // The current dashboard is stored under DashboardService.FileName rather than
                // under the file name of its path.
                var currentDashboard = Services.DashboardService.GetCurrent();
                if (currentDashboard != null)
                {
                    list.Add(new BackupEntry{SourcePath = currentDashboard.GetPath(), EntryName = GetFolderName(BackupScope.Dashboards) + StringTable.DecodeText185() + Services.DashboardService.FileName});
                }
            }

            if (pSettingsToBackup.HasFlag(BackupScope.GraphSettings))
            {
                var array = new string[2]
                {
                    SensorGraphFragment.StoredGraphsPath, SensorGraphFragment.ConfigurationPath
                };

                foreach (var text6 in array)
                {
                    if (File.Exists(text6))
                    {
                        list.Add(new BackupEntry{SourcePath = text6, EntryName = GetFolderName(BackupScope.GraphSettings) + StringTable.DecodeText185() + Path.GetFileName(text6)});
                    }
                }
            }

            if (pSettingsToBackup.HasFlag(BackupScope.LogSetup))
            {
                var text7 = AppCore.EventSource.GetLogSetupPath();
                if (File.Exists(text7))
                {
                    list.Add(new BackupEntry{SourcePath = text7, EntryName = GetFolderName(BackupScope.LogSetup) + StringTable.DecodeText185() + Path.GetFileName(text7)});
                }
            }

            // Every file in the user PID folder is included without filtering; the block is
            // skipped when that folder doesn't exist.
            if (pSettingsToBackup.HasFlag(BackupScope.UserPids) && Directory.Exists(ApplicationModel.UserPidStore.GetFolder()))
            {
                var list2 = Directory.GetFiles(ApplicationModel.UserPidStore.GetFolder());

                foreach (var text8 in list2)
                {
                    list.Add(new BackupEntry{SourcePath = text8, EntryName = GetFolderName(BackupScope.UserPids) + StringTable.DecodeText185() + Path.GetFileName(text8)});
                }
            }

            // VehicleEditor and TripStats share one folder name (see GetFolderName), so their
            // files sit side by side in the archive and are told apart by file name.
            if (pSettingsToBackup.HasFlag(BackupScope.VehicleEditor))
            {
                var text9 = Sensors.DashboardRepository.GetFilePath(AppCore.LogsDirectory);
                if (File.Exists(text9))
                {
                    list.Add(new BackupEntry{SourcePath = text9, EntryName = GetFolderName(BackupScope.VehicleEditor) + StringTable.DecodeText185() + Path.GetFileName(text9)});
                }
            }

            if (pSettingsToBackup.HasFlag(BackupScope.TripStats))
            {
                var text10 = TripData.TripStatsStore.GetFilePath(AppCore.LogsDirectory);
                if (File.Exists(text10))
                {
                    list.Add(new BackupEntry{SourcePath = text10, EntryName = GetFolderName(BackupScope.TripStats) + StringTable.DecodeText185() + Path.GetFileName(text10)});
                }
            }

            var text11 = pStream;
            string text12;
            // A caller-supplied stream takes precedence and pFolder is then ignored. Without a
            // stream, an existing archive of the same name in pFolder is deleted and replaced by a
            // new FileStream.
            if (pStream == null && !string.IsNullOrEmpty(pFolder))
            {
                text12 = Path.Combine(pFolder, BackupFileName);
                if (File.Exists(text12))
                {
                    File.Delete(text12);
                }

                text11 = new FileStream(text12, FileMode.Create);
            }
            else
            {
                text12 = StringTable.DecodeText186();
            }

            WriteArchive(text11, list);
            // Runs only after WriteArchive returns, because the archive reads the preferences
            // snapshot held in this folder.
            Directory.Delete(text, true);
            return text12;
        }

        /// <summary>
        /// Restores the scopes set in pSettingsToImport.Scope from the zip file at pFolder, which
        /// ExtractArchive opens as the archive itself, and returns a report of what was applied.
        /// Throws ArgumentNullException for null options and returns an empty report for Scope
        /// None.
        /// </summary>
        internal static ImportReport Restore(string pFolder, BackupOptions pSettingsToImport, Action<Action> pMainThreadInvoker)
        {
            if (pSettingsToImport == null)
            {
                throw new ArgumentNullException(StringTable.DecodeText182());
            }

            if (pSettingsToImport.Scope == BackupScope.None)
            {
                return new ImportReport();
            }

            // GetScopes yields None for any input, and All when every bit is set, so both are
            // filtered out, leaving single-bit scopes. Example: Scope 9 yields None, Preferences
            // and UserPids, and this keeps Preferences and UserPids. Since Enum.GetValues sorts by
            // value, scopes are restored from Preferences (1) up to Dashboards (0x40).
            var source = from p in GetScopes(pSettingsToImport.Scope)
                where p != BackupScope.All && p != BackupScope.None
                select p;

            // Folder names to extract; VehicleEditor and TripStats map to the same name, so the
            // list can hold duplicates, which the Contains check in ExtractArchive tolerates.
            var list = (from entry in source.Select(p =>
                new
                {
                    p,
                    text = GetFolderName(p)
                })
                where entry.text != null
                select entry.text).ToList();

            // A leftover extraction folder from an earlier run is wiped first so its files cannot
            // be restored again.
            var text = Path.Combine(AppCore.DocumentsDirectory, StringTable.DecodeText183());
            if (Directory.Exists(text))
            {
                Directory.Delete(text, true);
            }

            Directory.CreateDirectory(text);
            ExtractArchive(pFolder, text, list);
            var importReport = new ImportReport();
            foreach (var item in source)
            {
                var text2 = Path.Combine(text, GetFolderName(item));
                // A scope whose folder is absent from the archive is skipped silently and adds
                // nothing to the report.
                if (Directory.Exists(text2))
                {
                    RestoreScope(text2, item, pSettingsToImport, importReport, pMainThreadInvoker);
                }
            }

            // After restoring, if no vehicle is active, the first vehicle from DashboardRepository
            // becomes active; with a null or empty list nothing changes.
            if (AppCore.ConnectionService.GetActiveVehicle() == null)
            {
                var list2 = Sensors.DashboardRepository.GetVehicles();
                if (list2 != null && list2.Count > 0)
                {
                    AppCore.ConnectionService.SetActiveVehicle(list2[0], false);
                }
            }

            // Reached only when nothing above threw; otherwise the folder stays until the next
            // Restore wipes it at its start.
            Directory.Delete(text, true);
            return importReport;
        }

        /// <summary>
        /// Applies one extracted scope folder. Each case finds its files by the file name of the
        /// live target, copies or imports them, and adds report lines; the option flags in
        /// pPrefsToImport only affect Dashboards and UserPids.
        /// </summary>
        private static void RestoreScope(string pFolder, BackupScope pSettingsToImport, BackupOptions pPrefsToImport, ImportReport pReimportResult, Action<Action> pMainThreadInvoker)
        {
            switch (pSettingsToImport)
            {
            case BackupScope.Preferences:
            {
                // Only the preferences snapshot adds a report line; the two other files are copied
                // over their live paths without one. After the logging settings file is copied,
                // LoggingPreferences is reloaded from it and the clock is passed the reloaded
                // document.
                var text = Path.Combine(pFolder, PreferencesFileName);
                if (File.Exists(text))
                {
                    pReimportResult.Messages.Add(WelmeBex.Resources.General.Strings.PreferencesText);
                    AppCore.Preferences.LoadSettings(text);
                }

                var text2 = AppCore.LocalStore.SettingsFilePath;
                var text3 = Path.Combine(pFolder, Path.GetFileName(text2));
                if (File.Exists(text3))
                {
                    File.Copy(text3, text2, true);
                }

                var text4 = AppCore.SettingsFile;
                var text5 = Path.Combine(pFolder, Path.GetFileName(text4));
                if (File.Exists(text5))
                {
                    File.Copy(text5, text4, true);
                    AppCore.Preferences.LoggingPreferences.Load(text4);
                    AppCore.Clock.GetCurrent().OnUnitsChanged(AppCore.Preferences.LoggingPreferences.Document);
                }

                break;
            }

            case BackupScope.Dashboards:
            {
                // Returns a count; the report line is added only when at least one dashboard was
                // imported.
                var num2 = AppCore.ItemBinder.ImportDashboards(pFolder, pPrefsToImport.OverwriteExisting, pPrefsToImport.MergeDashboards);
                if (num2 > 0)
                {
                    pReimportResult.Messages.Add(string.Format(StringTable.DecodeText180(), WelmeBex.Resources.General.Strings.DashboardsText, num2));
                }

                break;
            }

            case BackupScope.GraphSettings:
            {
                // Set if either graph file was copied; then ResetRequested is set once and a
                // single report line covers both files.
                var flag = false;
                var array = new string[2]
                {
                    SensorGraphFragment.StoredGraphsPath, SensorGraphFragment.ConfigurationPath
                };

                foreach (var text6 in array)
                {
                    var text7 = Path.Combine(pFolder, Path.GetFileName(text6));
                    if (File.Exists(text7))
                    {
                        File.Copy(text7, text6, true);
                        flag = true;
                    }
                }

                if (flag)
                {
                    pReimportResult.Messages.Add(WelmeBex.Resources.General.Strings.GraphSettingsText);
                    SensorGraphFragment.ResetRequested = true;
                }

                break;
            }

            case BackupScope.LogSetup:
            {
                var text8 = AppCore.EventSource.GetLogSetupPath();
                var text9 = Path.Combine(pFolder, Path.GetFileName(text8));
                if (File.Exists(text9))
                {
                    pReimportResult.Messages.Add(WelmeBex.Resources.General.Strings.LogSetupText);
                    File.Copy(text9, text8, true);
                    // The file is copied before the reload is started on a background thread, so
                    // RestoreScope can return before the reload finishes.
                    ThreadHelper.RunInBackground(delegate
                    {
                        AppCore.EventSource.ReloadLogSetup();
                    });
                }

                break;
            }

            case BackupScope.UserPids:
            {
                var num = 0;
                // With ResetBeforeScan the existing user PIDs are cleared before any import, even
                // if no file below matches.
                if (pPrefsToImport.ResetBeforeScan)
                {
                    ApplicationModel.UserPidStore.Clear();
                }

                // Only files matching a StringTable prefix plus UserPidStore.FileName are
                // imported, and num counts those for which ImportFile returns true. The report
                // line is added even when num is 0, unlike Dashboards and TripStats.
                var array2 = Directory.GetFiles(pFolder, StringTable.DecodeText181() + ApplicationModel.UserPidStore.FileName);
                foreach (var pCurrentPIDFilePath in array2)
                {
                    if (ApplicationModel.UserPidStore.ImportFile(pCurrentPIDFilePath, pPrefsToImport.IncludeUnmatched))
                    {
                        num++;
                    }
                }

                pReimportResult.Messages.Add(string.Format(StringTable.DecodeText180(), WelmeBex.Resources.General.Strings.UserDefinedPIDsText, num));
                break;
            }

            case BackupScope.VehicleEditor:
            {
                // Nothing is restored when the repository has no current file path. The archived
                // file is looked up first by the current file's name, then by the default file
                // name; the first match is imported and the other name is not tried.
                if (string.IsNullOrEmpty(Sensors.DashboardRepository.GetCurrentFilePath()))
                {
                    break;
                }

                var text12 = Path.Combine(pFolder, Path.GetFileName(Sensors.DashboardRepository.GetCurrentFilePath()));
                if (File.Exists(text12))
                {
                    pReimportResult.Messages.Add(WelmeBex.Resources.General.Strings.VehicleEditorText);
                    Sensors.DashboardRepository.Import(text12);
                    break;
                }

                var text13 = Sensors.DashboardRepository.GetDefaultFileName();
                if (string.IsNullOrEmpty(text13))
                {
                    break;
                }

                text12 = Path.Combine(pFolder, text13);
                if (File.Exists(text12))
                {
                    pReimportResult.Messages.Add(WelmeBex.Resources.General.Strings.VehicleEditorText);
                    Sensors.DashboardRepository.Import(text12);
                }

                break;
            }

            case BackupScope.TripStats:
            {
                // Same lookup as VehicleEditor but without the default-name fallback; the report
                // line appears only when Import returns a positive count.
                if (string.IsNullOrEmpty(TripData.TripStatsStore.GetCurrentFilePath()))
                {
                    break;
                }

                var text10 = Path.Combine(pFolder, Path.GetFileName(TripData.TripStatsStore.GetCurrentFilePath()));
                if (!File.Exists(text10))
                {
                    break;
                }

                var num3 = TripData.TripStatsStore.Import(text10);
                if (num3 > 0)
                {
                    pReimportResult.Messages.Add(string.Format(StringTable.DecodeText180(), WelmeBex.Resources.General.Strings.TripStatsText, num3));
                }

                break;
            }
            }
        }

        /// <summary>
        /// Maps a single scope to its folder name in the archive. None, All and any combined value
        /// return null, which Restore filters out; VehicleEditor and TripStats share one name.
        /// </summary>
        private static string GetFolderName(BackupScope pSettingsType)
        {
            switch (pSettingsType)
            {
            case BackupScope.Dashboards:
                return StringTable.DecodeText174();
            case BackupScope.Preferences:
                return StringTable.DecodeText175();
            case BackupScope.GraphSettings:
                return StringTable.DecodeText176();
            case BackupScope.LogSetup:
                return StringTable.DecodeText177();
            case BackupScope.UserPids:
                return StringTable.DecodeText178();
            case BackupScope.VehicleEditor:
            case BackupScope.TripStats:
                return StringTable.DecodeText179();
            default:
                return null;
            }
        }

        /// <summary>
        /// Copies entries of the zip at pFilePath into pFolderPath, keeping only those whose first
        /// path segment is one of pDirectories. Entry names are split on '/' regardless of the
        /// platform separator.
        /// </summary>
        private static void ExtractArchive(string pFilePath, string pFolderPath, List<string> pDirectories)
        {
            var basePath = Path.GetFullPath(pFolderPath);
            // The trailing separator keeps the prefix check below from matching a sibling folder
            // whose name starts with the same text, e.g. base /docs/tmp/ against /docs/tmp2/x.
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
            {
                basePath += Path.DirectorySeparatorChar;
            }

            using (var zipFile = new ZipFile(pFilePath))
            {
                var entries = zipFile.Entries();
                while (entries.HasMoreElements)
                {
                    var zipEntry = entries.NextElement() as ZipEntry;
                    if (zipEntry == null)
                    {
                        continue;
                    }

                    var text = zipEntry.Name.Split('/', StringSplitOptions.None)[0];
                    if (!pDirectories.Contains(text))
                    {
                        continue;
                    }

                    // Entries whose full path resolves outside pFolderPath are skipped; for
                    // example an entry A/../../x under /docs/tmp/ resolves to /docs/x and fails
                    // the prefix check.
                    var targetPath = Path.GetFullPath(Path.Combine(pFolderPath, zipEntry.Name));
                    if (!targetPath.StartsWith(basePath, StringComparison.Ordinal))
                    {
                        continue;
                    }

                    // Only the first-level folder is created; the file is then written to the full
                    // target path, replacing any file already there.
                    var text2 = Path.Combine(pFolderPath, text);
                    if (!Directory.Exists(text2))
                    {
                        Directory.CreateDirectory(text2);
                    }

                    using (var stream = zipFile.GetInputStream(zipEntry))
                    {
                        using (var fileStream = new FileStream(targetPath, FileMode.Create))
                        {
                            stream.CopyTo(fileStream);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Yields every declared BackupScope value contained in pSettingsType, in Enum.GetValues
        /// order, ascending by value. HasFlag(None) is always true, so None is always yielded and
        /// callers have to filter it.
        /// </summary>
        private static IEnumerable<BackupScope> GetScopes(BackupScope pSettingsType)
        {
            var enumerator = Enum.GetValues(pSettingsType.GetType()).GetEnumerator();
            while (enumerator.MoveNext())
            {
                var enum2 = (Enum) enumerator.Current;
                if (pSettingsType.HasFlag(enum2))
                {
                    yield return (BackupScope) (object) enum2;
                }
            }
        }

        /// <summary>
        /// Writes each entry in list order, copying its source file in 1024-byte chunks; the
        /// explicit Close finishes the archive before the using block disposes of the stream.
        /// </summary>
        private static void WriteArchive(Stream pStream, List<BackupEntry> pFilesToZip)
        {
            var buffer = new byte[1024];
            using (var zipOutputStream = new ZipOutputStream(pStream))
            {
                foreach (var item in pFilesToZip)
                {
                    zipOutputStream.PutNextEntry(new ZipEntry(item.EntryName));
                    using (var fileStream = new FileStream(item.SourcePath, FileMode.Open, FileAccess.Read))
                    {
                        int count;
                        while ((count = fileStream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            zipOutputStream.Write(buffer, 0, count);
                        }
                    }

                    zipOutputStream.CloseEntry();
                }

                zipOutputStream.Close();
            }
        }
    }
}
