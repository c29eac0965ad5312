/*
 * Lists built-in profiles and saves, loads and deletes user profiles stored as files in a profile
 * folder under a caller-given base folder. The six regions follow one pattern, each tied to one
 * settings type and one enum. Get*Entries makes one entry per enum value with no disk access.
 * Load*Entries reads every matching file in the folder. Save* and Delete* reach the same file
 * through the region's Get*Path, so a name saved there is found again by Load* and Delete*. The
 * class holds no state, and every path is built through GetProfileDirectory, which creates the
 * folder on demand.
 */
using System;
using System.Collections.Generic;
using System.IO;
using App.Localization;
using ApplicationModel;

namespace App.Gauges
{
    /// <summary>
    /// This class lists the built-in profiles and saves, loads and deletes
    /// the profiles stored in the profile folder.
    /// </summary>
    internal static class ProfileStore
    {
        /// <summary>
        /// Checks that a name is not blank and holds no invalid file name characters
        /// </summary>
        internal static bool IsValidFileName(string fileName)
        {
            // Null, empty and whitespace-only names fail first, so the character scan below never
            // sees a null string.
            if (string.IsNullOrWhiteSpace(fileName))
            {
                return false;
            }
            // The invalid set comes from the platform, so the same name can pass on one OS and
            // fail on another; '/' is in the set on both Windows and Unix, so "a/b" returns false.
            List<char> invalidChars = new List<char>(Path.GetInvalidFileNameChars());
            // Checks each character and stops at the first invalid one.
            foreach (char c in fileName)
            {
                if (invalidChars.Contains(c))
                {
                    return false;
                }
            }
            // Reached only when no character is invalid, so "Night Mode" passes here.
            return true;
        }

        /// <summary>
        /// Returns the profile folder below the base folder, creating it when missing
        /// </summary>
        private static string GetProfileDirectory(string baseFolder)
        {
            // The subfolder name comes from the string table and is the same for every profile
            // kind, so all six kinds share one folder.
            string folder = Path.Combine(baseFolder, StringTable.DecodeText26());
            // Creating the folder here lets Directory.GetFiles in the Load methods return an empty
            // array instead of failing on a first run; Delete calls also create it.
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            return folder;
        }

        #region Primary
        /// <summary>
        /// Needs no folder, because built-in profiles are made from enum values rather than files.
        /// </summary>
        internal static IList<ProfileEntry> GetPrimaryEntries()
        {
            List<ProfileEntry> entries = new List<ProfileEntry>();
            // Enum.GetValues returns the values sorted by their underlying value, so the entries
            // follow that order, not alphabetical order of their descriptions.
            foreach (ChartType kind in Enum.GetValues(typeof(ChartType)))
            {
                // The shown name is the enum value's description, and the value is a new
                // ButtonSpec built for that kind.
                entries.Add(new ProfileEntry { Name = WelmeBex.Resources.ResourceUtilities.GetDescription(kind), Value = new ButtonSpec(kind) });
            }
            return entries;
        }

        /// <summary>
        /// Returns an empty list when the folder holds no matching files.
        /// </summary>
        internal static IList<ProfileEntry> LoadPrimaryEntries(string baseFolder)
        {
            List<ProfileEntry> entries = new List<ProfileEntry>();
            // The search pattern is formatted from a string-table template and the type's
            // DefaultSpecName, so only files saved for this kind are matched even though all kinds
            // share one folder.
            foreach (string file in Directory.GetFiles(GetProfileDirectory(baseFolder), string.Format(StringTable.DecodeText25(), ButtonSpec.DefaultSpecName)))
            {
                // The entry name is the file name without its extension; an exception thrown by
                // LoadFromFile for any one file leaves this method, and no list is returned.
                entries.Add(new ProfileEntry { Name = Path.GetFileNameWithoutExtension(file), Value = new ButtonSpec().LoadFromFile(file) });
            }
            return entries;
        }

        /// <summary>
        /// Overwrites or creates the file at the path Delete and Load use for the same name; name
        /// is not checked here, so IsValidFileName is the check to apply first.
        /// </summary>
        internal static void SavePrimary(string baseFolder, string name, ButtonSpec settings)
        {
            settings.SaveToFile(GetPrimaryPath(baseFolder, name));
        }

        internal static void DeletePrimary(string baseFolder, string name)
        {
            // File.Delete does nothing when the file is missing, so deleting an unknown name does
            // not throw.
            File.Delete(GetPrimaryPath(baseFolder, name));
        }

        private static string GetPrimaryPath(string baseFolder, string name)
        {
            // Formats the file name from a string-table template with the user name and the type
            // name, the same type name Load uses in its search pattern.
            return Path.Combine(GetProfileDirectory(baseFolder), string.Format(StringTable.DecodeText1682(), name, ButtonSpec.DefaultSpecName));
        }
        #endregion

        #region Secondary
        internal static IList<ProfileEntry> GetSecondaryEntries()
        {
            List<ProfileEntry> entries = new List<ProfileEntry>();
            foreach (ChartTheme kind in Enum.GetValues(typeof(ChartTheme)))
            {
                // Each theme value becomes a StandardSkin built for that value.
                entries.Add(new ProfileEntry { Name = WelmeBex.Resources.ResourceUtilities.GetDescription(kind), Value = new StandardSkin(kind) });
            }
            return entries;
        }

        internal static IList<ProfileEntry> LoadSecondaryEntries(string baseFolder)
        {
            List<ProfileEntry> entries = new List<ProfileEntry>();
            // Matches only files formatted with StandardSkin.RootElementName.
            foreach (string file in Directory.GetFiles(GetProfileDirectory(baseFolder), string.Format(StringTable.DecodeText25(), StandardSkin.RootElementName)))
            {
                entries.Add(new ProfileEntry { Name = Path.GetFileNameWithoutExtension(file), Value = new StandardSkin().LoadFromFile(file) });
            }
            return entries;
        }

        internal static void SaveSecondary(string baseFolder, string name, StandardSkin settings)
        {
            settings.SaveToFile(GetSecondaryPath(baseFolder, name));
        }

        internal static void DeleteSecondary(string baseFolder, string name)
        {
            // Removes the file named by the same path SaveSecondary writes to.
            File.Delete(GetSecondaryPath(baseFolder, name));
        }

        private static string GetSecondaryPath(string baseFolder, string name)
        {
            return Path.Combine(GetProfileDirectory(baseFolder), string.Format(StringTable.DecodeText1682(), name, StandardSkin.RootElementName));
        }
        #endregion

        #region Tertiary
        internal static IList<ProfileEntry> GetTertiaryEntries()
        {
            List<ProfileEntry> entries = new List<ProfileEntry>();
            foreach (LegendTheme kind in Enum.GetValues(typeof(LegendTheme)))
            {
                // Each legend theme value becomes a ThemeSet built for that value.
                entries.Add(new ProfileEntry { Name = WelmeBex.Resources.ResourceUtilities.GetDescription(kind), Value = new ThemeSet(kind) });
            }
            return entries;
        }

        internal static IList<ProfileEntry> LoadTertiaryEntries(string baseFolder)
        {
            List<ProfileEntry> entries = new List<ProfileEntry>();
            // Matches only files formatted with ThemeSet.ThemeName.
            foreach (string file in Directory.GetFiles(GetProfileDirectory(baseFolder), string.Format(StringTable.DecodeText25(), ThemeSet.ThemeName)))
            {
                entries.Add(new ProfileEntry { Name = Path.GetFileNameWithoutExtension(file), Value = new ThemeSet().LoadFromFile(file) });
            }
            return entries;
        }

        internal static void SaveTertiary(string baseFolder, string name, ThemeSet settings)
        {
            settings.SaveToFile(GetTertiaryPath(baseFolder, name));
        }

        internal static void DeleteTertiary(string baseFolder, string name)
        {
            File.Delete(GetTertiaryPath(baseFolder, name));
        }

        private static string GetTertiaryPath(string baseFolder, string name)
        {
            // Same template as the other kinds, differing only by ThemeSet.ThemeName.
            return Path.Combine(GetProfileDirectory(baseFolder), string.Format(StringTable.DecodeText1682(), name, ThemeSet.ThemeName));
        }
        #endregion

        #region Quaternary
        internal static IList<ProfileEntry> GetQuaternaryEntries()
        {
            List<ProfileEntry> entries = new List<ProfileEntry>();
            foreach (BorderStyle2 kind in Enum.GetValues(typeof(BorderStyle2)))
            {
                // Each border style value becomes a CheckButtonSpec built for that value.
                entries.Add(new ProfileEntry { Name = WelmeBex.Resources.ResourceUtilities.GetDescription(kind), Value = new CheckButtonSpec(kind) });
            }
            return entries;
        }

        internal static IList<ProfileEntry> LoadQuaternaryEntries(string baseFolder)
        {
            List<ProfileEntry> entries = new List<ProfileEntry>();
            // Files are matched by CheckButtonSpec.DefaultCheckName and loaded as CheckButtonSpec.
            foreach (string file in Directory.GetFiles(GetProfileDirectory(baseFolder), string.Format(StringTable.DecodeText25(), CheckButtonSpec.DefaultCheckName)))
            {
                entries.Add(new ProfileEntry { Name = Path.GetFileNameWithoutExtension(file), Value = new CheckButtonSpec().LoadFromFile(file) });
            }
            return entries;
        }

        /// <summary>
        /// Takes a ButtonSpec and writes it to a path named with CheckButtonSpec.DefaultCheckName,
        /// so LoadQuaternaryEntries picks the file up and reads it back as a CheckButtonSpec.
        /// </summary>
        internal static void SaveQuaternary(string baseFolder, string name, ButtonSpec settings)
        {
            settings.SaveToFile(GetQuaternaryPath(baseFolder, name));
        }

        internal static void DeleteQuaternary(string baseFolder, string name)
        {
            File.Delete(GetQuaternaryPath(baseFolder, name));
        }

        private static string GetQuaternaryPath(string baseFolder, string name)
        {
            return Path.Combine(GetProfileDirectory(baseFolder), string.Format(StringTable.DecodeText1682(), name, CheckButtonSpec.DefaultCheckName));
        }
        #endregion

        #region Quinary
        internal static IList<ProfileEntry> GetQuinaryEntries()
        {
            List<ProfileEntry> entries = new List<ProfileEntry>();
            foreach (PanelTheme kind in Enum.GetValues(typeof(PanelTheme)))
            {
                // Each panel theme value becomes an ExtendedSkin built for that value.
                entries.Add(new ProfileEntry { Name = WelmeBex.Resources.ResourceUtilities.GetDescription(kind), Value = new ExtendedSkin(kind) });
            }
            return entries;
        }

        internal static IList<ProfileEntry> LoadQuinaryEntries(string baseFolder)
        {
            List<ProfileEntry> entries = new List<ProfileEntry>();
            // Matches only files formatted with ExtendedSkin.ExtendedElementName.
            foreach (string file in Directory.GetFiles(GetProfileDirectory(baseFolder), string.Format(StringTable.DecodeText25(), ExtendedSkin.ExtendedElementName)))
            {
                entries.Add(new ProfileEntry { Name = Path.GetFileNameWithoutExtension(file), Value = new ExtendedSkin().LoadFromFile(file) });
            }
            return entries;
        }

        internal static void SaveQuinary(string baseFolder, string name, ExtendedSkin settings)
        {
            settings.SaveToFile(GetQuinaryPath(baseFolder, name));
        }

        internal static void DeleteQuinary(string baseFolder, string name)
        {
            File.Delete(GetQuinaryPath(baseFolder, name));
        }

        private static string GetQuinaryPath(string baseFolder, string name)
        {
            // The path uses the same name the Quinary search pattern matches.
            return Path.Combine(GetProfileDirectory(baseFolder), string.Format(StringTable.DecodeText1682(), name, ExtendedSkin.ExtendedElementName));
        }
        #endregion

        #region Senary
        internal static IList<ProfileEntry> GetSenaryEntries()
        {
            List<ProfileEntry> entries = new List<ProfileEntry>();
            foreach (FrameStyle kind in Enum.GetValues(typeof(FrameStyle)))
            {
                // Each frame style value becomes a SkinSection built for that value.
                entries.Add(new ProfileEntry { Name = WelmeBex.Resources.ResourceUtilities.GetDescription(kind), Value = new SkinSection(kind) });
            }
            return entries;
        }

        internal static IList<ProfileEntry> LoadSenaryEntries(string baseFolder)
        {
            List<ProfileEntry> entries = new List<ProfileEntry>();
            // Matches only files formatted with SkinSection.SectionName.
            foreach (string file in Directory.GetFiles(GetProfileDirectory(baseFolder), string.Format(StringTable.DecodeText25(), SkinSection.SectionName)))
            {
                entries.Add(new ProfileEntry { Name = Path.GetFileNameWithoutExtension(file), Value = new SkinSection().LoadFromFile(file) });
            }
            return entries;
        }

        internal static void SaveSenary(string baseFolder, string name, SkinSection settings)
        {
            settings.SaveToFile(GetSenaryPath(baseFolder, name));
        }

        internal static void DeleteSenary(string baseFolder, string name)
        {
            // Removes the file named by the same path SaveSenary writes to.
            File.Delete(GetSenaryPath(baseFolder, name));
        }

        private static string GetSenaryPath(string baseFolder, string name)
        {
            return Path.Combine(GetProfileDirectory(baseFolder), string.Format(StringTable.DecodeText1682(), name, SkinSection.SectionName));
        }
        #endregion
    }
}
