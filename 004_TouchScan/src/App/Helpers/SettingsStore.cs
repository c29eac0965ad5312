/*
 * Loads and saves one UserSettings object as an XML file in a subfolder of the given data folder.
 * Loading is lazy: EnsureLoaded runs LoadSettings once under loadLock, and Save calls EnsureLoaded
 * before writing under saveLock, so it never writes a null object. The culture name written on
 * save is read back on load and passed to UserSettings.ReadFrom, so values round-trip in the same
 * culture. BuildSummaryRows turns the loaded settings into label and value rows.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using App.Localization;

namespace App.Helpers
{
    internal partial class SettingsStore
    {
        private static readonly int FormatVersion = 1;
        private string dataFolder;
        private object saveLock;
        private object loadLock;
        private ApplicationModel.UserSettings settings;

        internal SettingsStore(string pDataFolder)
        {
            saveLock = new object();
            loadLock = new object();
            // The same StringTable text names both this subfolder and the XML root element that
            // Save writes and LoadSettings looks for.
            dataFolder = Path.Combine(pDataFolder, StringTable.DecodeText187());
        }

        /// <summary>
        /// The getter waits for a load in progress but never starts one, so it returns null until
        /// EnsureLoaded or the setter has run; the setter takes no lock.
        /// </summary>
        internal ApplicationModel.UserSettings CurrentSettings
        {
            get
            {
                lock (loadLock)
                {
                    return settings;
                }
            }

            set
            {
                settings = value;
            }
        }

        /// <summary>
        /// Creates the data folder on first access, so the returned path can be written to right
        /// away.
        /// </summary>
        internal string SettingsFilePath
        {
            get
            {
                if (!Directory.Exists(dataFolder))
                {
                    Directory.CreateDirectory(dataFolder);
                }

                return Path.Combine(dataFolder, StringTable.DecodeText196());
            }
        }

        internal void Save()
        {
            EnsureLoaded();
            lock (saveLock)
            {
                // Writes a root element with culture-name and format-version attributes, wrapping
                // one child element that UserSettings.WriteTo fills; LoadSettings reads back this
                // shape.
                using (FileStream fileStream = new FileStream(SettingsFilePath, FileMode.Create))
                {
                    XmlTextWriter xmlTextWriter = new XmlTextWriter(fileStream, Encoding.UTF8)
                    {
                        Formatting = Formatting.Indented, Indentation = 2, Namespaces = false
                    };
                    xmlTextWriter.WriteStartDocument();
                    CultureInfo invariantCulture = CultureInfo.InvariantCulture;
                    xmlTextWriter.WriteStartElement(StringTable.DecodeText187());
                    xmlTextWriter.WriteAttributeString(StringTable.DecodeText009(), invariantCulture.Name);
                    xmlTextWriter.WriteAttributeString(StringTable.DecodeText010(), FormatVersion.ToString());

                    xmlTextWriter.WriteStartElement(StringTable.DecodeText188());

                    settings.WriteTo(xmlTextWriter, invariantCulture);

                    xmlTextWriter.WriteEndElement();

                    xmlTextWriter.WriteEndElement();
                    xmlTextWriter.Close();
                }
            }
        }

        /// <summary>
        /// Double-checked: the outer test skips the lock once settings exist, and the inner one
        /// stops a thread that waited on the lock from loading a second time.
        /// </summary>
        internal void EnsureLoaded()
        {
            if (settings == null)
            {
                lock (loadLock)
                {
                    if (settings == null)
                    {
                        LoadSettings();
                    }
                }
            }
        }

        /// <summary>
        /// Builds six rows sharing the same first column, each with a label and a value; numbers
        /// use the invariant culture and lists become one item per line. Reads CurrentSettings,
        /// which doesn't load, so settings must be loaded first.
        /// </summary>
        internal IList<Tuple<string, string, string>> BuildSummaryRows()
        {
            var list = new List<Tuple<string, string, string>>();
            list.Add(new Tuple<string, string, string>(StringTable.DecodeText189(),
                StringTable.DecodeText190(),
                CurrentSettings.GetRevision().ToString(CultureInfo.InvariantCulture)));
            list.Add(new Tuple<string, string, string>(StringTable.DecodeText189(),
                StringTable.DecodeText191(),
                JoinLines(CurrentSettings.GetPrimaryItems())));
            list.Add(new Tuple<string, string, string>(StringTable.DecodeText189(),
                StringTable.DecodeText192(),
                JoinLines(CurrentSettings.GetSecondaryItems())));
            list.Add(new Tuple<string, string, string>(StringTable.DecodeText189(),
                StringTable.DecodeText193(),
                CurrentSettings.GetFirstTotal().ToString(CultureInfo.InvariantCulture)));
            list.Add(new Tuple<string, string, string>(StringTable.DecodeText189(),
                StringTable.DecodeText194(),
                CurrentSettings.GetSecondTotal().ToString(CultureInfo.InvariantCulture)));
            list.Add(new Tuple<string, string, string>(StringTable.DecodeText189(),
                StringTable.DecodeText195(),
                CurrentSettings.GetThirdTotal().ToString(CultureInfo.InvariantCulture)));
            return list;
        }

        /// <summary>
        /// Each item is followed by a line break; an empty list gives an empty string.
        /// </summary>
        private static string JoinLines(List<string> pList)
        {
            if (pList.Count == 0)
            {
                return string.Empty;
            }

            var stringBuilder = new StringBuilder();
            foreach (var i in pList)
            {
                stringBuilder.AppendLine(i);
            }

            return stringBuilder.ToString();
        }

        /// <summary>
        /// Reads the settings file if it exists; XmlResolver is null so the document loads without
        /// resolving external resources. If the file is missing, has no root node, or reading
        /// throws, the finally block leaves a new default UserSettings in place, and any exception
        /// still reaches the caller afterwards.
        /// </summary>
        private void LoadSettings()
        {
            try
            {
                var text = SettingsFilePath;
                if (File.Exists(text))
                {
                    using (var fileStream = new FileStream(text, FileMode.Open, FileAccess.Read))
                    {
                        var xmlDocument = new XmlDocument();
                        xmlDocument.XmlResolver = null;
                        xmlDocument.Load(fileStream);
                        var node = ItemModels.XmlHelper.FindNode(StringTable.DecodeText187(), xmlDocument.ChildNodes);
                        if (node != null)
                        {
                            var cultureInfo = CultureInfo.GetCultureInfo(node.Attributes[StringTable.DecodeText009()].Value);

                            settings = ApplicationModel.UserSettings.ReadFrom(node[StringTable.DecodeText188()], cultureInfo);
                        }
                    }
                }
            }
            finally
            {
                if (settings == null)
                {
                    settings = new ApplicationModel.UserSettings();
                }
            }
        }
    }
}
