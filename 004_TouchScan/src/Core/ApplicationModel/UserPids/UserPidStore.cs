using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using App.Devices;
using App.Helpers;
using WelmeBex.Resources.General;

namespace ApplicationModel
{
    /// <summary>
    /// The files of the user-defined PIDs: one file per maker in the PID folder of the documents
    /// folder, named after the maker and ending in <see cref="FileName"/>
    /// </summary>
    internal static class UserPidStore
    {
        /// <summary>
        /// End of the name of each PID file
        /// </summary>
        internal static readonly string FileName = "userpids.xml";

        private const string FolderName = "UserPids";
        private const string CatalogFolderName = "Catalog";
        private const string RootElement = "UserPids";
        private const string PidElement = "UserPid";
        private const string ManufacturerAttribute = "Manufacturer";

        /// <summary>
        /// Folder of the PID files
        /// </summary>
        internal static string GetFolder()
        {
            return Path.Combine(AppCore.DocumentsDirectory, FolderName);
        }

        /// <summary>
        /// Folder of the catalogue the user adds PIDs from: CSV files named after their maker
        /// </summary>
        internal static string GetCatalogFolder()
        {
            return Path.Combine(GetFolder(), CatalogFolderName);
        }

        /// <summary>
        /// Deletes all the PIDs
        /// </summary>
        internal static void Clear()
        {
            string folder = GetFolder();
            if (Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder, "*." + FileName))
                {
                    File.Delete(file);
                }
            }
            UserPidManager.Reload();
        }

        /// <summary>
        /// Takes the PIDs of a PID file (of a backup): the PIDs that are not there are added; those already there (same
        /// identifier, or same short name for the same module and maker) take its definitions when asked for
        /// </summary>
        /// <param name="path">PID file</param>
        /// <param name="overwriteExisting">Replaces the definitions of the PIDs already there</param>
        /// <returns>True when a PID was taken</returns>
        internal static bool ImportFile(string path, bool overwriteExisting)
        {
            bool imported = false;
            foreach (UserPid pid in ReadFile(path))
            {
                UserPid existing = UserPidManager.GetAll().FirstOrDefault(item => item.Id == pid.Id
                    || (string.Equals(item.ShortText, pid.ShortText, StringComparison.CurrentCultureIgnoreCase)
                        && string.Equals(item.ModuleId, pid.ModuleId, StringComparison.OrdinalIgnoreCase)
                        && item.ManufacturerName == pid.ManufacturerName));
                if (existing == null)
                {
                    UserPidManager.AddOrUpdate(pid, false);
                    imported = true;
                }
                else if (overwriteExisting)
                {
                    existing.CopyFrom(pid);
                    imported = true;
                }
            }
            if (imported)
            {
                UserPidManager.Persist();
            }
            return imported;
        }

        /// <summary>
        /// The text of a PID's library definition, which <see cref="UserPidManager.UserPidFromString"/> reads back
        /// </summary>
        internal static string Serialize(this ConfigurationItem item)
        {
            StringBuilder text = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                writer.WriteStartElement(PidElement);
                item.WriteXml(writer, CultureInfo.InvariantCulture);
                writer.WriteEndElement();
            }
            return text.ToString();
        }

        /// <summary>
        /// Reads all the PIDs of the folder
        /// </summary>
        internal static List<UserPid> Load()
        {
            List<UserPid> pids = new List<UserPid>();
            string folder = GetFolder();
            if (Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder, "*." + FileName).OrderBy(path => path, StringComparer.OrdinalIgnoreCase))
                {
                    pids.AddRange(ReadFile(file));
                }
            }
            return pids;
        }

        /// <summary>
        /// Writes the PIDs, one file per maker; the files of makers that have no PID left are deleted
        /// </summary>
        internal static void Save(IEnumerable<UserPid> pids)
        {
            string folder = GetFolder();
            Directory.CreateDirectory(folder);
            HashSet<string> written = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (IGrouping<string, UserPid> maker in pids.GroupBy(pid => pid.ManufacturerName, StringComparer.CurrentCultureIgnoreCase))
            {
                string path = Path.Combine(folder, ToFileName(maker.Key) + "." + FileName);
                string temporary = path + ".tmp";
                using (XmlWriter writer = XmlWriter.Create(temporary, new XmlWriterSettings { Indent = true }))
                {
                    writer.WriteStartElement(RootElement);
                    writer.WriteAttributeString(ManufacturerAttribute, maker.Key);
                    foreach (UserPid pid in maker)
                    {
                        WritePid(writer, pid);
                    }
                    writer.WriteEndElement();
                }
                File.Copy(temporary, path, true);
                File.Delete(temporary);
                written.Add(path);
            }
            foreach (string file in Directory.GetFiles(folder, "*." + FileName).Where(file => !written.Contains(file)))
            {
                File.Delete(file);
            }
        }

        private static string ToFileName(string manufacturer)
        {
            char[] invalid = Path.GetInvalidFileNameChars();
            return new string(manufacturer.Select(c => Array.IndexOf(invalid, c) >= 0 ? '_' : c).ToArray());
        }

        private static void WritePid(XmlWriter writer, UserPid pid)
        {
            CultureInfo culture = CultureInfo.InvariantCulture;
            writer.WriteStartElement(PidElement);
            writer.WriteElementString("Id", pid.Id);
            writer.WriteElementString("ShortName", pid.ShortText);
            writer.WriteElementString("Name", pid.ReadableName);
            writer.WriteElementString("Description", pid.Name);
            writer.WriteElementString("Module", pid.ModuleId);
            writer.WriteElementString("Priority", pid.Category.ToString());
            writer.WriteElementString("Equation", pid.Decode.MetricEquation);
            writer.WriteElementString("ImperialEquation", pid.Decode.ImperialEquation);
            writer.WriteElementString("Slope", pid.Scaling.Slope.ToString("R", culture));
            writer.WriteElementString("Intercept", pid.Scaling.Intercept.ToString("R", culture));
            writer.WriteElementString("Minimum", pid.RangeMin.ToString("R", culture));
            writer.WriteElementString("Maximum", pid.RangeMax.ToString("R", culture));
            writer.WriteElementString("Units", pid.UnitSpecification);
            writer.WriteElementString("Format", pid.FormatSpecification);
            writer.WriteElementString("Group", pid.DisplayGroupName);
            writer.WriteElementString("Command", pid.Command.Text);
            writer.WriteElementString("Notes", pid.Notes);
            writer.WriteElementString("Display", pid.DisplayStrategy.ToString());
            writer.WriteEndElement();
        }

        private static List<UserPid> ReadFile(string path)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(path);
            XmlElement root = document.DocumentElement;
            if (root == null || root.Name != RootElement)
            {
                throw new FormatException(Strings.InvalidPidFileText);
            }
            CultureInfo culture = CultureInfo.InvariantCulture;
            List<UserPid> pids = new List<UserPid>();
            foreach (XmlElement element in root.GetElementsByTagName(PidElement))
            {
                Func<string, string> text = name => element[name] == null ? string.Empty : element[name].InnerText;
                Func<string, double> number = name => double.Parse(text(name), NumberStyles.Float, culture);
                Priority priority;
                FormattedMultiValuedPidDisplayStrategy display;
                UserPid pid = new UserPid(text("ShortName"), text("Name"), text("Description"), text("Module"),
                    Enum.TryParse(text("Priority"), out priority) ? priority : UserPidManager.GetDefaultCategory(),
                    new PidDecodeInformation(text("Equation"), text("ImperialEquation")),
                    new PidScalingData(number("Slope"), number("Intercept")), number("Minimum"), number("Maximum"),
                    text("Units"), text("Format"), text("Group"), new PidCommand(text("Command")), text("Notes"),
                    text("Id").Length > 0 ? text("Id") : UserPid.NewId(),
                    Enum.TryParse(text("Display"), out display) ? display : FormattedMultiValuedPidDisplayStrategy.FirstValue);
                pid.ManufacturerName = root.GetAttribute(ManufacturerAttribute);
                pids.Add(pid);
            }
            return pids;
        }
    }
}
