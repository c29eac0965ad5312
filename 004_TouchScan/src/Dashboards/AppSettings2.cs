/*
 * Saves and restores app preferences as an XML file, and exports them as a flat list grouped by
 * category. The constructor builds six typed groups over one default SharedPreferences store.
 * SaveSettings, LoadSettings and ExportAllItems each visit five of those groups in the same fixed
 * order, turning each group into a list of PreferenceItem bindings with a Key, a Getter and a
 * Setter. Saving writes one element per binding under a category element. Loading matches child
 * elements back to bindings by key, and exporting pairs each binding with its category name.
 * ThemeColors holds static color values that ThemeColorInitializer fills with a dark palette.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Xml;
using Android.Content;
using AndroidX.Preference;
using App.Localization;
using ColorConverters;
using WelmeBex.Mobile.Applications;

namespace Dashboards
{

    class AppSettings2
    {
        /// <summary>
        /// Written as the version attribute on the root element of every saved file.
        /// </summary>
        static readonly string currentVersion = StringTable.DecodeText001();

        internal DeviceSettings GeneralPreferences => generalPreferences;

        internal AppSettings ConnectionPreferences => connectionPreferences;

        internal ThemeSettings DisplayPreferences => displayPreferences;

        internal ProfileSettings LoggingPreferences => loggingPreferences;

        internal GaugeSettings AdvancedPreferences => advancedPreferences;

        internal FlagSettings DevicePreferences => devicePreferences;

        /// <summary>
        /// Creates the file at path, or truncates it if it exists (FileMode.Create). The output is
        /// a root element carrying the version attribute, followed by five category elements. Each
        /// category holds one element per binding, named by its Key, with the Getter text as
        /// content. Keys must be valid XML element names, or XmlWriter throws and the file is left
        /// truncated or incomplete.
        /// </summary>
        internal void SaveSettings(string path)
        {
            using (var fs = new System.IO.FileStream(path, System.IO.FileMode.Create))
            {
                var tw = new XmlTextWriter(fs, System.Text.Encoding.UTF8);
                tw.Formatting = Formatting.Indented;
                tw.Indentation = 2;
                // Turns off namespace processing, so the file uses plain element names only.
                tw.Namespaces = false;
                tw.WriteStartDocument();
                tw.WriteStartElement(StringTable.DecodeText175());
                tw.WriteAttributeString(StringTable.DecodeText010(), currentVersion);

                // These category element names must match those in LoadSettings, because loading
                // looks up each category by this exact name.
                tw.WriteStartElement(StringTable.DecodeText0702());
                SaveAllSettings(tw, GeneralPreferences.CreateBindings());
                tw.WriteEndElement();

                tw.WriteStartElement(StringTable.DecodeText0712());
                SaveAllSettings(tw, ConnectionPreferences.BuildPreferences());
                tw.WriteEndElement();

                tw.WriteStartElement(StringTable.DecodeText0722());
                SaveAllSettings(tw, DisplayPreferences.BuildThemePreferences());
                tw.WriteEndElement();

                tw.WriteStartElement(StringTable.DecodeText0732());
                SaveAllSettings(tw, LoggingPreferences.CreateBindings());
                tw.WriteEndElement();

                tw.WriteStartElement(StringTable.DecodeText177());
                SaveAllSettings(tw, AdvancedPreferences.BuildDisplayPreferences());
                tw.WriteEndElement();

                tw.WriteEndElement();
                // Closing flushes the writer's buffered output to the file; the using block then
                // disposes the stream.
                tw.Close();
            }
        }

        /// <summary>
        /// Writes each binding as an element named by its Key, with the Getter's result as its
        /// text. WriteString escapes reserved characters such as ampersands, so the value comes
        /// back unchanged as InnerText on load.
        /// </summary>
        private static void SaveAllSettings(XmlWriter writer, IList<PreferenceItem> items)
        {
            foreach (var child in items)
            {
                writer.WriteStartElement(child.Key);
                writer.WriteString(child.Getter());
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Reads a file written by SaveSettings and pushes its values back through the bindings'
        /// setters. A missing root or category leaves that group's preferences untouched, so a file
        /// holding only some categories is applied partially. A missing file or malformed XML
        /// throws out of this method; only per-setting failures are swallowed, in ParseSettings.
        /// </summary>
        internal void LoadSettings(string path)
        {
            using (var fs = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            {
                var document = new System.Xml.XmlDocument();
                // With no resolver, Load does not fetch external DTDs or entities that the file
                // refers to.
                document.XmlResolver = null;
                document.Load(fs);
                // The indexer returns the first child element with that name, or null. Null means
                // the file lacks the expected root, and nothing is applied.
                var root = document[StringTable.DecodeText175()];
                if (root != null)
                {
                    var child = root[StringTable.DecodeText0702()];
                    if (child != null)
                    {
                        ParseSettings(child, GeneralPreferences.CreateBindings());
                    }
                    child = root[StringTable.DecodeText0712()];
                    if (child != null)
                    {
                        ParseSettings(child, ConnectionPreferences.BuildPreferences());
                    }
                    child = root[StringTable.DecodeText0722()];
                    if (child != null)
                    {
                        ParseSettings(child, DisplayPreferences.BuildThemePreferences());
                    }
                    child = root[StringTable.DecodeText0732()];
                    if (child != null)
                    {
                        ParseSettings(child, LoggingPreferences.CreateBindings());
                    }
                    child = root[StringTable.DecodeText177()];
                    if (child != null)
                    {
                        ParseSettings(child, AdvancedPreferences.BuildDisplayPreferences());
                    }
                }
            }
        }

        /// <summary>
        /// Applies each child element to the first binding whose Key equals the element name,
        /// compared case-sensitively. Unknown elements are ignored. A repeated name is applied once
        /// per occurrence in document order, so the last one wins. A Setter that throws, for
        /// example on text it cannot parse, is caught so the remaining settings still load.
        /// </summary>
        private static void ParseSettings(XmlNode node, IList<PreferenceItem> items)
        {
            var childEnumer = node.ChildNodes.GetEnumerator();
            while (childEnumer.MoveNext())
            {
                var child = (XmlNode)childEnumer.Current;
                try
                {
                    var existingSetting = items.Where(c => c.Key == child.Name).FirstOrDefault();
                    if (existingSetting != null)
                    {
                        existingSetting.Setter(child.InnerText);
                    }
                }
                catch
                {

                }
            }
        }

        /// <summary>
        /// Flattens five categories into (category, key, value) tuples, in the same category order
        /// and under the same category names as the saved file.
        /// </summary>
        internal IList<Tuple<string, string, string>> ExportAllItems()
        {
            var settings = new List<Tuple<string, string, string>>();
            settings.AddRange(ExtractSettings(StringTable.DecodeText0702(), GeneralPreferences.CreateBindings()));
            settings.AddRange(ExtractSettings(StringTable.DecodeText0712(), ConnectionPreferences.BuildPreferences()));
            settings.AddRange(ExtractSettings(StringTable.DecodeText0722(), DisplayPreferences.BuildThemePreferences()));
            settings.AddRange(ExtractSettings(StringTable.DecodeText0732(), LoggingPreferences.CreateBindings()));
            settings.AddRange(ExtractSettings(StringTable.DecodeText177(), AdvancedPreferences.BuildDisplayPreferences()));

            return settings;
        }

        private static IList<Tuple<string, string, string>> ExtractSettings(string categoryName, IList<PreferenceItem> items)
        {
            // The capacity is preset to items.Count because exactly one tuple is added per
            // binding.
            var settings = new List<Tuple<string, string, string>>(items.Count);
            foreach (var child in items)
            {
                settings.Add(new Tuple<string, string, string>(categoryName, child.Key, child.Getter()));
            }
            return settings;
        }

        /// <summary>
        /// All six groups are built over the same default SharedPreferences instance obtained from
        /// the context.
        /// </summary>
        internal AppSettings2(Context c)
        {
            ISharedPreferences sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(c);
            this.generalPreferences = new DeviceSettings(sharedPreferences);
            this.connectionPreferences = new AppSettings(sharedPreferences);
            this.displayPreferences = new ThemeSettings(sharedPreferences);
            this.loggingPreferences = new ProfileSettings(sharedPreferences);
            this.advancedPreferences = new GaugeSettings(sharedPreferences);
            this.devicePreferences = new FlagSettings(sharedPreferences);
        }

        #region Variable generalPreferences
        private DeviceSettings generalPreferences;
        #endregion Variable generalPreferences
        #region Variable connectionPreferences
        private AppSettings connectionPreferences;
        #endregion Variable connectionPreferences
        #region Variable displayPreferences
        private ThemeSettings displayPreferences;
        #endregion Variable displayPreferences
        #region Variable loggingPreferences
        private ProfileSettings loggingPreferences;
        #endregion Variable loggingPreferences
        #region Variable advancedPreferences
        private GaugeSettings advancedPreferences;
        #endregion Variable advancedPreferences
        #region Variable devicePreferences
        private FlagSettings devicePreferences;
        #endregion Variable devicePreferences
    }

    /// <summary>
    /// ApplyDefaults must run before ThemeColorValues is read, because its fields start as
    /// default(Color), an empty, fully transparent value.
    /// </summary>
    static class ThemeColors
    {
        internal static class ThemeColorInitializer
        {
            internal static void ApplyDefaults()
            {
                // Surfaces are dark grays: 42,42,42 for the base surface and 55,55,55 for elevated
                // surfaces, so raised areas look slightly lighter.
                ThemeColorValues.SurfaceColor = ColorText2.FromRgb(42, 42, 42);
                ThemeColorValues.ElevatedSurfaceColor = ColorText2.FromRgb(55, 55, 55);
                ThemeColorValues.DisabledColor = Color.Gray;
                // Alpha 41 out of 255 (about 16% opacity) over light gray gives a faint divider.
                ThemeColorValues.DividerColor = Color.FromArgb(41, Color.LightGray);
                ThemeColorValues.TextColor = Color.White;
                ThemeColorValues.TextOnAccentColor = Color.White;
                ThemeColorValues.HintColor = Color.LightGray;
            }
        }

        /// <summary>
        /// An Android.Graphics color, unlike the System.Drawing colors here, so it can be passed to
        /// Android APIs directly.
        /// </summary>
        internal static readonly Android.Graphics.Color PrimaryColor = Android.Graphics.Color.Rgb(130, 195, 255);

        internal static class ThemeColorValues
        {
            internal static Color SurfaceColor;

            internal static Color ElevatedSurfaceColor;

            internal static Color DisabledColor;

            internal static Color DividerColor;

            internal static Color TextColor;

            internal static Color TextOnAccentColor;

            internal static Color HintColor;
        }
    }
}
