using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using App.Helpers;
using App.Localization;
using Sensors;
using Services;
using Summaries;

namespace Dashboards
{
    /// <summary>
    /// Looks after the dashboard files: gives vehicles their dashboards, copies, replaces, imports and removes
    /// the files, and keeps the dashboard catalogue in step with them
    /// </summary>
    internal class ResourceLoader
    {
        private readonly string dashboardFolder;
        private readonly IApplicationDashboardManager manager;
        private readonly ErrorReporter errorReporter;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="dashboardFolder">Folder of the dashboard files</param>
        /// <param name="catalogFolder">Folder the dashboard catalogue is kept in</param>
        /// <param name="manager">Shows the dashboards and builds the default ones</param>
        /// <param name="errorReporter">Error reporter</param>
        internal ResourceLoader(string dashboardFolder, string catalogFolder, IApplicationDashboardManager manager, ErrorReporter errorReporter)
        {
            this.dashboardFolder = dashboardFolder;
            this.manager = manager;
            this.errorReporter = errorReporter;
            DashboardService.Configure(dashboardFolder, catalogFolder, manager);
        }

        private static bool UseSimpleManagement
        {
            get { return AppCore.Preferences.ConnectionPreferences.UseSimpleDashboardManagement; }
        }

        /// <summary>
        /// Reads the dashboard catalogue; when it is new, gives every vehicle (or, with no vehicle, the app)
        /// the default dashboards; then shows the dashboards of the active vehicle
        /// </summary>
        internal void ResetApplicationResources()
        {
            if (!Directory.Exists(dashboardFolder))
            {
                Directory.CreateDirectory(dashboardFolder);
            }

            if (DashboardService.IsEmpty())
            {
                IList<Vehicle> vehicles = DashboardRepository.GetVehicles();
                if (vehicles == null || vehicles.Count == 0)
                {
                    AddApplicationResourceFile(null);
                }
                else if (UseSimpleManagement)
                {
                    AddSharedDefaultDashboards(vehicles);
                }
                else
                {
                    foreach (Vehicle vehicle in vehicles)
                    {
                        AddApplicationResourceFile(vehicle);
                    }
                }
            }

            DashboardService.SetInitialized();
            manager.SelectPage(0);
        }

        internal string GetApplicationResourcePath(string fileName)
        {
            return Path.Combine(dashboardFolder, fileName);
        }

        /// <summary>
        /// Full paths of the dashboard files of a vehicle
        /// </summary>
        /// <param name="vehicle">Vehicle; null for the files of all vehicles</param>
        internal string[] GetApplicationResourceFileNames(Vehicle vehicle)
        {
            return DashboardService.GetFilePaths(vehicle);
        }

        /// <summary>
        /// Gives the vehicle with a VIN its dashboards once it is connected and its supported PIDs are known
        /// </summary>
        /// <param name="vehicleIdentificationNumber">VIN of the vehicle</param>
        /// <param name="vehicleConnected">Whether the vehicle is connected</param>
        /// <param name="pidSupported">Whether the PIDs the vehicle supports are known</param>
        /// <param name="useSimpleManagement">Whether all vehicles share the same dashboards</param>
        /// <param name="dashboardManager">Shows the dashboards</param>
        /// <param name="replaceExisting">Whether dashboards the vehicle already has are replaced</param>
        /// <returns>Number of dashboards the vehicle was given</returns>
        internal int CreateApplicationResource(string vehicleIdentificationNumber, bool vehicleConnected, bool pidSupported, bool useSimpleManagement, IApplicationDashboardManager dashboardManager, bool replaceExisting)
        {
            if (!vehicleConnected || !pidSupported)
            {
                return 0;
            }

            IList<Vehicle> vehicles = DashboardRepository.GetVehicles();
            Vehicle vehicle = vehicles == null ? null : vehicles.FirstOrDefault(v => v.GetVin() == vehicleIdentificationNumber);
            if (DashboardService.GetDashboardInformation(vehicle).Count > 0)
            {
                if (!replaceExisting)
                {
                    return 0;
                }
                RemoveApplicationResourceFile(vehicle);
            }

            if (useSimpleManagement)
            {
                AddSimpleApplicationResourceFile(vehicle);
            }
            else
            {
                AddApplicationResourceFile(vehicle);
            }

            dashboardManager.SelectPage(0);
            return DashboardService.GetDashboardInformation(vehicle).Count;
        }

        /// <summary>
        /// Copies a dashboard file over another
        /// </summary>
        internal void TransferApplicationResource(string targetPath, string sourcePath)
        {
            try
            {
                if (!string.Equals(Path.GetFullPath(targetPath), Path.GetFullPath(sourcePath), StringComparison.Ordinal))
                {
                    File.Copy(sourcePath, targetPath, true);
                }
            }
            catch (IOException ex)
            {
                errorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// With simple dashboard management, gives every vehicle every dashboard; then shows the dashboards again
        /// </summary>
        internal void RefreshApplicationResources(IApplicationDashboardManager dashboardManager)
        {
            if (UseSimpleManagement)
            {
                IList<Vehicle> vehicles = DashboardRepository.GetVehicles();
                if (vehicles != null)
                {
                    foreach (Vehicle vehicle in vehicles)
                    {
                        AddSimpleApplicationResourceFile(vehicle);
                    }
                }
            }

            dashboardManager.SelectPage(0);
        }

        /// <summary>
        /// Takes all dashboards away from a vehicle; files no other vehicle shows are deleted
        /// </summary>
        /// <param name="vehicle">Vehicle; null for no vehicle</param>
        internal void RemoveApplicationResourceFile(Vehicle vehicle)
        {
            DashboardService.RemoveEntries(vehicle);
        }

        /// <summary>
        /// Takes all dashboards away from vehicles; files no other vehicle shows are deleted
        /// </summary>
        internal void RemoveVehicleEntries(IList<Vehicle> vehicles)
        {
            foreach (Vehicle vehicle in vehicles)
            {
                DashboardService.RemoveEntries(vehicle);
            }
        }

        /// <summary>
        /// Gives a vehicle a new set of the default dashboards of its own
        /// </summary>
        /// <param name="vehicle">Vehicle; null for no vehicle</param>
        internal void AddApplicationResourceFile(Vehicle vehicle)
        {
            foreach (SerializableScreen screen in DashboardService.GetDefaultDashboards())
            {
                VehicleSummary added;
                AddDashboardFromSerializedScreen(vehicle, screen, out added);
            }
        }

        /// <summary>
        /// Gives a vehicle every dashboard the other vehicles show, shared with them; when there is none,
        /// the default dashboards
        /// </summary>
        /// <param name="vehicle">Vehicle; null for no vehicle</param>
        internal void AddSimpleApplicationResourceFile(Vehicle vehicle)
        {
            IList<VehicleSummary> allDashboards = DashboardService.GetAllDashboards();
            if (allDashboards.Count == 0)
            {
                AddApplicationResourceFile(vehicle);
                return;
            }

            HashSet<string> shown = new HashSet<string>(DashboardService.GetDashboardInformation(vehicle).Select(dashboard => dashboard.GetFileName()));
            foreach (VehicleSummary dashboard in allDashboards.Where(d => !shown.Contains(d.GetFileName())))
            {
                DashboardService.AddEntry(vehicle, dashboard.GetFileName(), dashboard.Name, -1);
            }
        }

        /// <summary>
        /// Gives vehicles a new set of the default dashboards, shared by all of them
        /// </summary>
        internal void AddSharedDefaultDashboards(IList<Vehicle> vehicles)
        {
            foreach (SerializableScreen screen in DashboardService.GetDefaultDashboards())
            {
                foreach (Vehicle vehicle in vehicles)
                {
                    VehicleSummary added;
                    AddDashboardFromSerializedScreen(vehicle, screen, out added);
                }
            }
        }

        /// <summary>
        /// Gives a vehicle its own copy of a dashboard in place of the one it shows
        /// </summary>
        /// <param name="vehicle">Vehicle; null for no vehicle</param>
        /// <param name="dashboard">Dashboard copied</param>
        /// <param name="path">Path of the new file</param>
        internal void OverwriteApplicationResourceFile(Vehicle vehicle, VehicleSummary dashboard, string path)
        {
            string fileName = dashboard.GetFileName();
            TransferApplicationResource(path, GetApplicationResourcePath(fileName));
            if (DashboardService.ReplaceFile(vehicle, fileName, Path.GetFileName(path)) == null)
            {
                DashboardService.AddEntry(vehicle, Path.GetFileName(path), dashboard.Name, -1);
            }
        }

        /// <summary>
        /// Gives a vehicle its own copy of a dashboard at a place among its dashboards
        /// </summary>
        /// <param name="vehicle">Vehicle; null for no vehicle</param>
        /// <param name="dashboard">Dashboard copied</param>
        /// <param name="path">Path of the new file</param>
        /// <param name="index">Place among the vehicle's dashboards</param>
        internal void InsertApplicationResourceFile(Vehicle vehicle, VehicleSummary dashboard, string path, int index)
        {
            TransferApplicationResource(path, GetApplicationResourcePath(dashboard.GetFileName()));
            DashboardService.AddEntry(vehicle, Path.GetFileName(path), dashboard.Name, index);
        }

        /// <summary>
        /// Stores the name of a vehicle's dashboard
        /// </summary>
        internal void RenameApplicationResource(Vehicle vehicle, VehicleSummary dashboard)
        {
            DashboardService.Rename(vehicle, dashboard.GetFileName(), dashboard.Name);
        }

        /// <summary>
        /// Adds a screen to a vehicle's dashboards, after the ones it has
        /// </summary>
        /// <param name="vehicle">Vehicle; null for no vehicle</param>
        /// <param name="screen">Screen added; its file is shared with the vehicles it was added to before</param>
        /// <param name="dashboard">The vehicle's new dashboard</param>
        internal void AddDashboardFromSerializedScreen(Vehicle vehicle, SerializableScreen screen, out VehicleSummary dashboard)
        {
            DashboardService.RegisterScreen(screen);
            dashboard = DashboardService.AddEntry(vehicle, screen.FileName, Path.GetFileNameWithoutExtension(screen.FileName), -1);
        }

        /// <summary>
        /// Brings in the dashboards of a backup: their files, and which vehicles show them when the backup
        /// has its catalogue, else the vehicles the dashboards are shown for now
        /// </summary>
        /// <param name="folder">Folder of the backup's dashboard files</param>
        /// <param name="overwriteExisting">Whether files of the same name are replaced</param>
        /// <param name="mergeDashboards">Whether the dashboards are added to the ones there are; else they replace them</param>
        /// <returns>Number of dashboard files brought in</returns>
        internal int ImportApplicationResources(string folder, bool overwriteExisting, bool mergeDashboards)
        {
            IList<VehicleSummary> importedEntries = DashboardService.ReadEntries(Path.Combine(folder, DashboardService.FileName));
            string extension = StringTable.DecodeText1172();
            List<string> fileNames = Directory.GetFiles(folder)
                .Select(Path.GetFileName)
                .Where(name => name != DashboardService.FileName && string.Equals(Path.GetExtension(name), extension, StringComparison.OrdinalIgnoreCase))
                .ToList();

            if (!mergeDashboards)
            {
                DashboardService.Clear();
            }

            int count = 0;
            foreach (string fileName in fileNames)
            {
                string target = GetApplicationResourcePath(fileName);
                if (File.Exists(target) && !overwriteExisting)
                {
                    continue;
                }

                File.Copy(Path.Combine(folder, fileName), target, true);
                count++;
            }

            if (importedEntries.Count > 0)
            {
                foreach (VehicleSummary entry in importedEntries.Where(e => File.Exists(GetApplicationResourcePath(e.GetFileName()))))
                {
                    DashboardService.AddImportedEntry(entry);
                }
            }
            else
            {
                IList<Vehicle> vehicles = UseSimpleManagement ? DashboardRepository.GetVehicles() : new List<Vehicle> { AppCore.ConnectionService.GetActiveVehicle() };
                if (vehicles == null || vehicles.Count == 0)
                {
                    vehicles = new List<Vehicle> { null };
                }

                HashSet<string> linked = new HashSet<string>(DashboardService.GetAllDashboards().Select(dashboard => dashboard.GetFileName()));
                foreach (string fileName in fileNames.Where(name => !linked.Contains(name)))
                {
                    foreach (Vehicle vehicle in vehicles)
                    {
                        DashboardService.AddEntry(vehicle, fileName, Path.GetFileNameWithoutExtension(fileName), -1);
                    }
                }
            }

            return count;
        }
    }
}
