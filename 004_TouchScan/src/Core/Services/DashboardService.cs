using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using DashboardEntries;
using Dashboards;
using Sensors;
using Summaries;

namespace Services
{
    /// <summary>
    /// The dashboard catalogue: which dashboard files each vehicle shows, in which order and where.
    /// The dashboard files live in one folder; a file shown for several vehicles is shared by them.
    /// The catalogue itself is kept in a file beside the application's databases.
    /// </summary>
    internal class DashboardService
    {
        /// <summary>
        /// Name of the catalogue file
        /// </summary>
        internal static readonly string FileName = "DashboardCatalog.xml";

        private const string RootElement = "DashboardCatalog";
        private const string EntryElement = "Entry";

        private static DashboardService current;

        private readonly object syncRoot = new object();
        private readonly string dashboardFolder;
        private readonly string path;
        private readonly IApplicationDashboardManager manager;
        private List<VehicleSummary> entries;
        private bool initialized;

        private DashboardService(string dashboardFolder, string catalogFolder, IApplicationDashboardManager manager)
        {
            this.dashboardFolder = dashboardFolder;
            this.path = Path.Combine(catalogFolder, FileName);
            this.manager = manager;
        }

        /// <summary>
        /// Sets up the catalogue of the dashboards in a folder; it is read when first needed
        /// </summary>
        /// <param name="dashboardFolder">Folder of the dashboard files</param>
        /// <param name="catalogFolder">Folder the catalogue file is kept in</param>
        /// <param name="manager">Builds the default dashboards</param>
        internal static DashboardService Configure(string dashboardFolder, string catalogFolder, IApplicationDashboardManager manager)
        {
            current = new DashboardService(dashboardFolder, catalogFolder, manager);
            return current;
        }

        /// <summary>
        /// The catalogue in use, or null before one is set up
        /// </summary>
        internal static DashboardService GetCurrent()
        {
            return current;
        }

        /// <summary>
        /// Full path of the catalogue file
        /// </summary>
        internal string GetPath()
        {
            return path;
        }

        /// <summary>
        /// Whether the catalogue has been read and every vehicle given its dashboards
        /// </summary>
        internal static bool IsInitialized()
        {
            return current != null && current.initialized;
        }

        internal static void SetInitialized()
        {
            Current.initialized = true;
        }

        /// <summary>
        /// Whether the catalogue has no entry at all
        /// </summary>
        internal static bool IsEmpty()
        {
            DashboardService service = Current;
            lock (service.syncRoot)
            {
                return service.Entries.Count == 0;
            }
        }

        /// <summary>
        /// Full path of a dashboard file, the one copies of the dashboard are made from
        /// </summary>
        internal static string GetTemplatePath(string fileName)
        {
            return Path.Combine(Current.dashboardFolder, fileName);
        }

        /// <summary>
        /// Gives a vehicle its own copy of a dashboard: adds the copy after the vehicle's dashboards
        /// and returns the path its file is to be written to
        /// </summary>
        /// <param name="fileName">Dashboard file copied</param>
        /// <param name="vehicleId">Id of the vehicle; null for no vehicle</param>
        internal static string GetVehicleDashboardPath(string fileName, string vehicleId)
        {
            DashboardService service = Current;
            lock (service.syncRoot)
            {
                string key = vehicleId ?? string.Empty;
                VehicleSummary source = service.Entries.FirstOrDefault(entry => entry.GetFileName() == fileName);
                string copyName = NewFileName(fileName);
                VehicleSummary copy = service.Insert(key, copyName, source != null ? source.Name : Path.GetFileNameWithoutExtension(fileName), -1, source?.ProductCode);
                service.Save();
                return Path.Combine(service.dashboardFolder, copy.GetFileName());
            }
        }

        /// <summary>
        /// Dashboards shown live for a vehicle, in order
        /// </summary>
        /// <param name="vehicle">Vehicle; null for no vehicle</param>
        internal static IList<VehicleSummary> GetVehicleDashboards(Vehicle vehicle)
        {
            return GetDashboardInformation(vehicle).Where(entry => entry.ShowInLive).ToList();
        }

        /// <summary>
        /// All dashboards of a vehicle, in order
        /// </summary>
        /// <param name="vehicle">Vehicle; null for no vehicle</param>
        internal static IList<VehicleSummary> GetDashboardInformation(Vehicle vehicle)
        {
            DashboardService service = Current;
            string key = KeyOf(vehicle);
            lock (service.syncRoot)
            {
                return service.Entries
                    .Where(entry => entry.VehicleProfileId == key)
                    .OrderBy(entry => entry.GetDisplayOrder())
                    .Select(service.WithLinks)
                    .ToList();
            }
        }

        /// <summary>
        /// Dashboards of other vehicles that a vehicle does not show yet, by vehicle
        /// </summary>
        /// <param name="vehicles">Other vehicles</param>
        /// <param name="activeVehicle">Vehicle the dashboards would be added to</param>
        /// <returns>The vehicles that have such dashboards, each with its dashboards in order</returns>
        internal static Dictionary<Vehicle, List<VehicleSummary>> GetDashboardsGroupedByVehicle(IList<Vehicle> vehicles, Vehicle activeVehicle)
        {
            var result = new Dictionary<Vehicle, List<VehicleSummary>>();
            HashSet<string> shown = new HashSet<string>(GetDashboardInformation(activeVehicle).Select(entry => entry.GetFileName()));
            string activeKey = KeyOf(activeVehicle);
            foreach (Vehicle vehicle in vehicles)
            {
                if (vehicle == null || KeyOf(vehicle) == activeKey || result.ContainsKey(vehicle))
                    continue;

                List<VehicleSummary> dashboards = GetDashboardInformation(vehicle).Where(entry => !shown.Contains(entry.GetFileName())).ToList();
                if (dashboards.Count > 0)
                    result.Add(vehicle, dashboards);
            }
            return result;
        }

        /// <summary>
        /// Stores the order, names and visibility of dashboards as the user arranged them
        /// </summary>
        /// <param name="dashboardOrder">Entries in their new order</param>
        internal static void ApplyOrder(IList<VehicleDetails> dashboardOrder)
        {
            DashboardService service = Current;
            lock (service.syncRoot)
            {
                for (int index = 0; index < dashboardOrder.Count; index++)
                {
                    VehicleDetails details = dashboardOrder[index];
                    VehicleSummary entry = service.Entries.FirstOrDefault(e => e.Id == details.Id);
                    if (entry == null)
                        continue;

                    entry.UpdateDisplayOrder(index);
                    entry.Name = details.Name;
                    entry.ShowInLive = details.ShowInLive;
                    entry.ShowInLog = details.ShowInLog;
                }
                service.Save();
            }
        }

        /// <summary>
        /// Deletes a dashboard file and takes it away from every vehicle that shows it
        /// </summary>
        internal static void DeleteDashboardFile(string fileName)
        {
            DashboardService service = Current;
            lock (service.syncRoot)
            {
                service.Entries.RemoveAll(entry => entry.GetFileName() == fileName);
                service.Save();
                service.DeleteFile(fileName);
            }
        }

        /// <summary>
        /// Makes sure the file of a screen is in the dashboard folder, so that it can be shown
        /// </summary>
        internal static void RegisterScreen(SerializableScreen screen)
        {
            string target = GetTemplatePath(screen.FileName);
            if (!File.Exists(target))
            {
                screen.SaveToFile(target);
            }
        }

        /// <summary>
        /// Builds a new set of the default dashboards, each in a file of its own
        /// </summary>
        internal static IList<SerializableScreen> GetDefaultDashboards()
        {
            return Current.manager.BuildDefaultDashboards();
        }

        /// <summary>
        /// Adds a dashboard file to a vehicle's dashboards
        /// </summary>
        /// <param name="vehicle">Vehicle; null for no vehicle</param>
        /// <param name="fileName">Dashboard file</param>
        /// <param name="name">Name of the dashboard</param>
        /// <param name="index">Place among the vehicle's dashboards; -1 puts it last</param>
        internal static VehicleSummary AddEntry(Vehicle vehicle, string fileName, string name, int index)
        {
            DashboardService service = Current;
            lock (service.syncRoot)
            {
                VehicleSummary entry = service.Insert(KeyOf(vehicle), fileName, name, index, vehicle?.GetProductCode());
                service.Save();
                return service.WithLinks(entry);
            }
        }

        /// <summary>
        /// Takes a dashboard file away from a vehicle; the file is deleted when no vehicle shows it any more
        /// </summary>
        /// <param name="vehicle">Vehicle; null for no vehicle</param>
        /// <param name="fileName">Dashboard file</param>
        internal static void RemoveEntry(Vehicle vehicle, string fileName)
        {
            string key = KeyOf(vehicle);
            RemoveWhere(entry => entry.VehicleProfileId == key && entry.GetFileName() == fileName);
        }

        /// <summary>
        /// Takes one entry away; its file is deleted when no vehicle shows it any more
        /// </summary>
        /// <param name="dashboardGuid">Identity of the entry</param>
        internal static void RemoveEntry(string dashboardGuid)
        {
            RemoveWhere(entry => entry.GetDashboardGuid() == dashboardGuid);
        }

        /// <summary>
        /// Takes all dashboards away from a vehicle; files no vehicle shows any more are deleted
        /// </summary>
        /// <param name="vehicle">Vehicle; null for no vehicle</param>
        internal static void RemoveEntries(Vehicle vehicle)
        {
            string key = KeyOf(vehicle);
            RemoveWhere(entry => entry.VehicleProfileId == key);
        }

        /// <summary>
        /// Points a vehicle's entry of a dashboard at another file
        /// </summary>
        /// <returns>The entry, or null when the vehicle does not show the dashboard</returns>
        internal static VehicleSummary ReplaceFile(Vehicle vehicle, string fileName, string newFileName)
        {
            DashboardService service = Current;
            string key = KeyOf(vehicle);
            lock (service.syncRoot)
            {
                VehicleSummary entry = service.Entries.FirstOrDefault(e => e.VehicleProfileId == key && e.GetFileName() == fileName);
                if (entry == null)
                    return null;

                entry.SetFileName(newFileName);
                service.Save();
                service.DeleteFileIfUnused(fileName);
                return service.WithLinks(entry);
            }
        }

        /// <summary>
        /// Names a vehicle's entry of a dashboard
        /// </summary>
        internal static void Rename(Vehicle vehicle, string fileName, string name)
        {
            DashboardService service = Current;
            string key = KeyOf(vehicle);
            lock (service.syncRoot)
            {
                foreach (VehicleSummary entry in service.Entries.Where(e => e.VehicleProfileId == key && e.GetFileName() == fileName))
                {
                    entry.Name = name;
                }
                service.Save();
            }
        }

        /// <summary>
        /// Every dashboard file of the catalogue once, the earliest placed first, with an entry that names it
        /// </summary>
        internal static IList<VehicleSummary> GetAllDashboards()
        {
            DashboardService service = Current;
            lock (service.syncRoot)
            {
                return service.Entries
                    .OrderBy(entry => entry.GetDisplayOrder())
                    .GroupBy(entry => entry.GetFileName())
                    .Select(group => service.WithLinks(group.First()))
                    .ToList();
            }
        }

        /// <summary>
        /// Full paths of the dashboard files of a vehicle, or of all vehicles
        /// </summary>
        /// <param name="vehicle">Vehicle; null for the files of all vehicles</param>
        internal static string[] GetFilePaths(Vehicle vehicle)
        {
            IEnumerable<VehicleSummary> dashboards = vehicle == null ? GetAllDashboards() : GetDashboardInformation(vehicle);
            return dashboards.Select(entry => GetTemplatePath(entry.GetFileName())).Where(File.Exists).Distinct().ToArray();
        }

        /// <summary>
        /// Reads the entries of a catalogue file other than the one in use, such as one from a backup
        /// </summary>
        internal static IList<VehicleSummary> ReadEntries(string catalogPath)
        {
            return File.Exists(catalogPath) ? Read(catalogPath) : new List<VehicleSummary>();
        }

        /// <summary>
        /// Adds an entry read from another catalogue, unless its vehicle already shows its file
        /// </summary>
        /// <returns>Whether the entry was added</returns>
        internal static bool AddImportedEntry(VehicleSummary imported)
        {
            DashboardService service = Current;
            lock (service.syncRoot)
            {
                if (service.Entries.Any(entry => entry.VehicleProfileId == imported.VehicleProfileId && entry.GetFileName() == imported.GetFileName()))
                    return false;

                VehicleSummary entry = service.Insert(imported.VehicleProfileId, imported.GetFileName(), imported.Name, -1, imported.ProductCode);
                entry.ShowInLive = imported.ShowInLive;
                entry.ShowInLog = imported.ShowInLog;
                service.Save();
                return true;
            }
        }

        /// <summary>
        /// Deletes every entry and every dashboard file of the catalogue
        /// </summary>
        internal static void Clear()
        {
            RemoveWhere(entry => true);
        }

        private static DashboardService Current
        {
            get
            {
                DashboardService service = current;
                if (service == null)
                    throw new InvalidOperationException("The dashboard catalogue has not been set up.");
                return service;
            }
        }

        private static string KeyOf(Vehicle vehicle)
        {
            return vehicle == null ? string.Empty : vehicle.GetId();
        }

        private static string NewFileName(string fileName)
        {
            return DateTime.Now.Ticks.ToString() + Path.GetExtension(fileName);
        }

        private static void RemoveWhere(Func<VehicleSummary, bool> match)
        {
            DashboardService service = Current;
            lock (service.syncRoot)
            {
                List<VehicleSummary> removed = service.Entries.Where(match).ToList();
                if (removed.Count == 0)
                    return;

                service.Entries.RemoveAll(entry => removed.Contains(entry));
                service.Save();
                foreach (string fileName in removed.Select(entry => entry.GetFileName()).Distinct())
                {
                    service.DeleteFileIfUnused(fileName);
                }
            }
        }

        private List<VehicleSummary> Entries
        {
            get
            {
                if (entries == null)
                {
                    entries = File.Exists(path) ? Read(path) : new List<VehicleSummary>();
                }
                return entries;
            }
        }

        private VehicleSummary Insert(string vehicleKey, string fileName, string name, int index, string productCode)
        {
            List<VehicleSummary> ofVehicle = Entries.Where(entry => entry.VehicleProfileId == vehicleKey).OrderBy(entry => entry.GetDisplayOrder()).ToList();
            int order = ofVehicle.Count == 0 ? 0 : ofVehicle[ofVehicle.Count - 1].GetDisplayOrder() + 1;
            if (index >= 0 && index < ofVehicle.Count)
            {
                order = index;
                for (int i = 0; i < ofVehicle.Count; i++)
                {
                    ofVehicle[i].UpdateDisplayOrder(i < index ? i : i + 1);
                }
            }

            int id = Entries.Count == 0 ? 1 : Entries.Max(entry => entry.Id) + 1;
            var added = new VehicleSummary(id, name, vehicleKey, fileName, order, productCode);
            Entries.Add(added);
            return added;
        }

        private VehicleSummary WithLinks(VehicleSummary entry)
        {
            string fileName = entry.GetFileName();
            return entry.CopyWithLinks(Path.Combine(dashboardFolder, fileName), Entries.Where(e => e.GetFileName() == fileName).ToList());
        }

        private void DeleteFileIfUnused(string fileName)
        {
            if (!Entries.Any(entry => entry.GetFileName() == fileName))
            {
                DeleteFile(fileName);
            }
        }

        private void DeleteFile(string fileName)
        {
            string filePath = Path.Combine(dashboardFolder, fileName);
            if (File.Exists(filePath))
            {
                File.Delete(filePath);
            }
        }

        private static List<VehicleSummary> Read(string catalogPath)
        {
            var result = new List<VehicleSummary>();
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(catalogPath);
            XmlNode root = ItemModels.XmlHelper.FindNode(RootElement, document.ChildNodes);
            if (root != null)
            {
                foreach (XmlNode node in root.SelectNodes(EntryElement))
                {
                    result.Add(VehicleSummary.ReadXml(node));
                }
            }
            return result;
        }

        private void Save()
        {
            string folder = Path.GetDirectoryName(path);
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            string temporaryPath = path + ".tmp";
            var settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
            using (XmlWriter writer = XmlWriter.Create(temporaryPath, settings))
            {
                writer.WriteStartDocument();
                writer.WriteStartElement(RootElement);
                foreach (VehicleSummary entry in Entries)
                {
                    writer.WriteStartElement(EntryElement);
                    entry.WriteXml(writer);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
                writer.WriteEndDocument();
            }
            File.Move(temporaryPath, path, true);
        }
    }
}
