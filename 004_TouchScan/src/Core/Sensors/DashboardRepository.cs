using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using App.Devices;
using App.Helpers;
using ApplicationModel;
using EngineSettings;
using SQLite;

namespace Sensors
{
    /// <summary>
    /// The vehicle database: the user's vehicles with their settings and trip meters, the modules the network scans
    /// found in them and the reports stored for them, in one SQLite file of the folder it is configured with
    /// </summary>
    internal static class DashboardRepository
    {
        private const string DefaultFileName = "vehicles.db";

        private static readonly object syncRoot = new object();
        private static readonly List<Vehicle> vehicles = new List<Vehicle>();
        private static SQLiteConnection connection;
        private static string filePath;
        private static EventHandler<VehicleEntryDetailsEventArgs> vehicleAdded;
        private static EventHandler<VehicleEntryDetailsEventArgs> vehicleRemoved;

        /// <summary>
        /// Opens (creating it when missing) the vehicle database of the folder given and loads its vehicles
        /// </summary>
        internal static void Configure(string folder)
        {
            lock (syncRoot)
            {
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                Close();
                filePath = GetFilePath(folder);
                connection = Open(filePath);
                vehicles.Clear();
                vehicles.AddRange(connection.Table<VehicleRow>().ToList().Select(row => row.ToVehicle(new Vehicle(row.Id))));
            }
        }

        /// <summary>
        /// True once the vehicles are loaded
        /// </summary>
        internal static bool IsDatabaseLoaded()
        {
            lock (syncRoot)
            {
                return connection != null;
            }
        }

        /// <summary>
        /// The vehicle database file of the folder given
        /// </summary>
        internal static string GetFilePath(string folder)
        {
            return Path.Combine(folder, DefaultFileName);
        }

        /// <summary>
        /// The file of the open database, or null before it is configured
        /// </summary>
        internal static string GetCurrentFilePath()
        {
            lock (syncRoot)
            {
                return filePath;
            }
        }

        internal static string GetDefaultFileName()
        {
            return DefaultFileName;
        }

        /// <summary>
        /// Reads the vehicles again from the file: vehicles already loaded keep their objects and take the stored settings
        /// </summary>
        internal static void Refresh()
        {
            lock (syncRoot)
            {
                if (connection == null)
                {
                    return;
                }
                List<VehicleRow> rows = connection.Table<VehicleRow>().ToList();
                vehicles.RemoveAll(vehicle => !rows.Any(row => row.Id == vehicle.GetId()));
                foreach (VehicleRow row in rows)
                {
                    Vehicle vehicle = vehicles.FirstOrDefault(v => v.GetId() == row.Id);
                    if (vehicle == null)
                    {
                        vehicles.Add(row.ToVehicle(new Vehicle(row.Id)));
                    }
                    else
                    {
                        row.ToVehicle(vehicle);
                    }
                }
            }
        }

        /// <summary>
        /// The vehicles of the database, in the order they were added (a new list each time)
        /// </summary>
        internal static List<Vehicle> GetVehicles()
        {
            lock (syncRoot)
            {
                return new List<Vehicle>(vehicles);
            }
        }

        /// <summary>
        /// The vehicle with the identifier given, or null
        /// </summary>
        internal static Vehicle GetVehicle(string vehicleId)
        {
            lock (syncRoot)
            {
                return vehicles.FirstOrDefault(vehicle => vehicle.GetId() == vehicleId);
            }
        }

        /// <summary>
        /// The first vehicle that matches the identity given, or null
        /// </summary>
        internal static Vehicle GetVehicle(VehicleId identity)
        {
            lock (syncRoot)
            {
                return vehicles.FirstOrDefault(identity.Matches);
            }
        }

        internal static bool VinExists(string vin)
        {
            lock (syncRoot)
            {
                return vehicles.Any(vehicle => string.Equals(vehicle.GetVin(), vin, StringComparison.OrdinalIgnoreCase));
            }
        }

        /// <summary>
        /// Stores the vehicle, adding it when it is new
        /// </summary>
        internal static void SaveVehicle(Vehicle vehicle)
        {
            bool added;
            lock (syncRoot)
            {
                EnsureOpen();
                Vehicle existing = vehicles.FirstOrDefault(v => v.IsSameVehicle(vehicle));
                added = existing == null;
                VehicleRow row = VehicleRow.FromVehicle(vehicle);
                connection.InsertOrReplace(row);
                if (added)
                {
                    vehicles.Add(vehicle);
                }
                else if (existing != vehicle)
                {
                    row.ToVehicle(existing);
                }
            }
            if (added)
            {
                vehicleAdded?.Invoke(null, new VehicleEntryDetailsEventArgs(vehicle, IsConnected()));
            }
        }

        /// <summary>
        /// Removes the vehicle with its modules and reports
        /// </summary>
        internal static void RemoveVehicle(Vehicle vehicle)
        {
            lock (syncRoot)
            {
                EnsureOpen();
                connection.RunInTransaction(() =>
                {
                    connection.Delete<VehicleRow>(vehicle.GetId());
                    connection.Execute("DELETE FROM Modules WHERE VehicleId = ?", vehicle.GetId());
                    connection.Execute("DELETE FROM Reports WHERE VehicleId = ?", vehicle.GetId());
                });
                vehicles.RemoveAll(v => v.IsSameVehicle(vehicle));
            }
            vehicleRemoved?.Invoke(null, new VehicleEntryDetailsEventArgs(vehicle, IsConnected()));
        }

        /// <summary>
        /// Stores the trip meters of the vehicle that holds them
        /// </summary>
        internal static void SaveTripMeters(TripData.TripMeterManager tripMeters)
        {
            lock (syncRoot)
            {
                EnsureOpen();
                Vehicle vehicle = vehicles.FirstOrDefault(v => v.GetTripMeterManager() == tripMeters);
                if (vehicle != null)
                {
                    connection.Execute("UPDATE Vehicles SET TripMeters = ? WHERE Id = ?", tripMeters.Save(), vehicle.GetId());
                }
            }
        }

        /// <summary>
        /// Stores the modules a network scan found in the vehicle; the modules stored before are kept when
        /// <paramref name="keepExisting"/> is set, else replaced
        /// </summary>
        internal static void SaveModules(Vehicle vehicle, IList<ModuleInfo> modules, bool keepExisting)
        {
            lock (syncRoot)
            {
                EnsureOpen();
                connection.RunInTransaction(() =>
                {
                    if (!keepExisting)
                    {
                        connection.Execute("DELETE FROM Modules WHERE VehicleId = ?", vehicle.GetId());
                    }
                    foreach (ModuleInfo module in modules)
                    {
                        connection.Execute("DELETE FROM Modules WHERE VehicleId = ? AND Name = ? AND FunctionalAddress = ?", vehicle.GetId(), module.GetName(), module.GetFunctionalAddress());
                        connection.Insert(new ModuleRow { VehicleId = vehicle.GetId(), Name = module.GetName(), FunctionalAddress = module.GetFunctionalAddress(), IsObd2Module = module.IsObd2Module() });
                    }
                });
            }
        }

        /// <summary>
        /// The modules stored for the vehicle
        /// </summary>
        internal static List<ModuleInfo> GetModuleInfos(Vehicle vehicle)
        {
            lock (syncRoot)
            {
                EnsureOpen();
                string vehicleId = vehicle.GetId();
                return connection.Table<ModuleRow>().Where(row => row.VehicleId == vehicleId).ToList()
                    .Select(row => new ModuleInfo(row.Name, row.FunctionalAddress, row.IsObd2Module)).ToList();
            }
        }

        /// <summary>
        /// Stores a report for the vehicle: the content of <paramref name="content"/> from its start
        /// </summary>
        internal static void AddReport(Vehicle vehicle, ReportCategory category, string name, Stream content)
        {
            byte[] data;
            using (MemoryStream buffer = new MemoryStream())
            {
                if (content.CanSeek)
                {
                    content.Position = 0;
                }
                content.CopyTo(buffer);
                data = buffer.ToArray();
            }
            lock (syncRoot)
            {
                EnsureOpen();
                connection.Insert(new ReportRow { VehicleId = vehicle.GetId(), Category = (int)category, Name = name, DateStored = DateTime.Now, Content = data });
            }
        }

        /// <summary>
        /// The reports of the category stored for the vehicle, oldest first
        /// </summary>
        internal static List<StoredReport> GetReports(Vehicle vehicle, ReportCategory category)
        {
            lock (syncRoot)
            {
                EnsureOpen();
                return connection.Query<ReportRow>("SELECT Id, VehicleId, Category, Name, DateStored FROM Reports WHERE VehicleId = ? AND Category = ? ORDER BY DateStored", vehicle.GetId(), (int)category)
                    .Select(row => new StoredReport(row.Id, row.Name, row.DateStored)).ToList();
            }
        }

        /// <summary>
        /// The content of a stored report
        /// </summary>
        internal static Stream OpenReport(StoredReport report)
        {
            lock (syncRoot)
            {
                EnsureOpen();
                ReportRow row = connection.Find<ReportRow>(report.GetId());
                if (row == null)
                {
                    throw new FileNotFoundException(report.GetName());
                }
                return new MemoryStream(row.Content ?? new byte[0], false);
            }
        }

        internal static void DeleteReport(StoredReport report)
        {
            lock (syncRoot)
            {
                EnsureOpen();
                connection.Delete<ReportRow>(report.GetId());
            }
        }

        /// <summary>
        /// Takes in the vehicles, modules and reports of another vehicle database file (a backup): a vehicle with the
        /// identifier or VIN of one already here replaces it
        /// </summary>
        internal static void Import(string file)
        {
            List<Vehicle> added = new List<Vehicle>();
            lock (syncRoot)
            {
                EnsureOpen();
                using (SQLiteConnection source = Open(file))
                {
                    List<VehicleRow> rows = source.Table<VehicleRow>().ToList();
                    List<ModuleRow> modules = source.Table<ModuleRow>().ToList();
                    List<ReportRow> reports = source.Table<ReportRow>().ToList();
                    connection.RunInTransaction(() =>
                    {
                        foreach (VehicleRow row in rows)
                        {
                            Vehicle existing = vehicles.FirstOrDefault(v => v.GetId() == row.Id)
                                ?? vehicles.FirstOrDefault(v => !string.IsNullOrEmpty(row.Vin) && string.Equals(v.GetVin(), row.Vin, StringComparison.OrdinalIgnoreCase));
                            string sourceId = row.Id;
                            if (existing != null)
                            {
                                row.Id = existing.GetId();
                                row.ToVehicle(existing);
                            }
                            else
                            {
                                Vehicle vehicle = row.ToVehicle(new Vehicle(row.Id));
                                vehicles.Add(vehicle);
                                added.Add(vehicle);
                            }
                            connection.InsertOrReplace(row);
                            connection.Execute("DELETE FROM Modules WHERE VehicleId = ?", row.Id);
                            foreach (ModuleRow module in modules.Where(m => m.VehicleId == sourceId))
                            {
                                connection.Insert(new ModuleRow { VehicleId = row.Id, Name = module.Name, FunctionalAddress = module.FunctionalAddress, IsObd2Module = module.IsObd2Module });
                            }
                            foreach (ReportRow report in reports.Where(r => r.VehicleId == sourceId))
                            {
                                connection.Insert(new ReportRow { VehicleId = row.Id, Category = report.Category, Name = report.Name, DateStored = report.DateStored, Content = report.Content });
                            }
                        }
                    });
                }
            }
            foreach (Vehicle vehicle in added)
            {
                vehicleAdded?.Invoke(null, new VehicleEntryDetailsEventArgs(vehicle, IsConnected()));
            }
        }

        internal static void AddVehicleAddedHandler(EventHandler<VehicleEntryDetailsEventArgs> handler)
        {
            vehicleAdded += handler;
        }

        internal static void AddVehicleRemovedHandler(EventHandler<VehicleEntryDetailsEventArgs> handler)
        {
            vehicleRemoved += handler;
        }

        private static SQLiteConnection Open(string file)
        {
            SQLiteConnection database = new SQLiteConnection(file);
            database.CreateTable<VehicleRow>();
            database.CreateTable<ModuleRow>();
            database.CreateTable<ReportRow>();
            return database;
        }

        private static void Close()
        {
            if (connection != null)
            {
                connection.Dispose();
                connection = null;
            }
        }

        private static void EnsureOpen()
        {
            if (connection == null)
            {
                throw new InvalidOperationException(WelmeBex.Resources.General.Strings.VehicleDatabaseInitializingTryAgainSoonText);
            }
        }

        private static bool IsConnected()
        {
            return AppCore.Clock != null && AppCore.Clock.GetConnection().IsConnected();
        }

        [Table("Vehicles")]
        internal class VehicleRow
        {
            [PrimaryKey]
            public string Id { get; set; }
            public string Name { get; set; }
            public string Vin { get; set; }
            public string Year { get; set; }
            public string Make { get; set; }
            public string Model { get; set; }
            public string Option { get; set; }
            public bool BuildPromptShown { get; set; }
            public int EngineType { get; set; }
            public int FuelType { get; set; }
            public int Aspiration { get; set; }
            public string TransmissionType { get; set; }
            public int NumberOfGears { get; set; }
            public string DriveType { get; set; }
            public double Displacement { get; set; }
            public double VolumetricEfficiency { get; set; }
            public double SpecificConsumption { get; set; }
            public double FuelCost { get; set; }
            public double TankCapacity { get; set; }
            public double SpeedScaleFactor { get; set; }
            public double FuelEconomyScaleFactor { get; set; }
            public int ObdProtocol { get; set; }
            public int? EnhancedProtocol { get; set; }
            public string EnhancedNetwork { get; set; }
            public string SupportedPids { get; set; }
            public string TripMeters { get; set; }

            internal static VehicleRow FromVehicle(Vehicle vehicle)
            {
                return new VehicleRow
                {
                    Id = vehicle.GetId(),
                    Name = vehicle.GetName(),
                    Vin = vehicle.GetVin(),
                    Year = vehicle.GetYear(),
                    Make = vehicle.GetMake(),
                    Model = vehicle.GetModel(),
                    Option = vehicle.GetOption(),
                    BuildPromptShown = vehicle.GetBuildInfo().IsBuildPromptShown(),
                    EngineType = (int)vehicle.GetEngineType(),
                    FuelType = (int)vehicle.GetFuelType(),
                    Aspiration = (int)vehicle.GetAspiration(),
                    TransmissionType = vehicle.GetTransmissionType(),
                    NumberOfGears = vehicle.GetNumberOfGears(),
                    DriveType = vehicle.GetDriveType(),
                    Displacement = vehicle.GetDisplacementLiters(),
                    VolumetricEfficiency = vehicle.GetVolumetricEfficiency(),
                    SpecificConsumption = vehicle.GetBrakeSpecificFuelConsumption(),
                    FuelCost = vehicle.GetFuelCost(),
                    TankCapacity = vehicle.GetFuelTankCapacity(),
                    SpeedScaleFactor = vehicle.GetSpeedScaleFactor(),
                    FuelEconomyScaleFactor = vehicle.GetFuelEconomyScaleFactor(),
                    ObdProtocol = (int)vehicle.GetObdProtocol(),
                    EnhancedProtocol = (int?)vehicle.GetEnhancedProtocol(),
                    EnhancedNetwork = vehicle.GetEnhancedNetwork(),
                    SupportedPids = string.Join(";", vehicle.GetSupportedPids().Select(pids => string.Join(",", pids.Select(pid => pid.ToString("X2", CultureInfo.InvariantCulture))))),
                    TripMeters = vehicle.GetTripMeterManager().Save()
                };
            }

            /// <summary>
            /// Gives the vehicle the settings of this row
            /// </summary>
            internal Vehicle ToVehicle(Vehicle vehicle)
            {
                vehicle.SetName(Name);
                vehicle.SetVin(Vin);
                vehicle.SetYear(Year);
                vehicle.SetMake(Make);
                vehicle.SetModel(Model);
                vehicle.SetOption(Option);
                vehicle.GetBuildInfo().SetBuildPromptShown(BuildPromptShown);
                vehicle.SetEngineType((EngineType)EngineType);
                vehicle.SetFuelType((FuelType)FuelType);
                vehicle.SetAspiration((AspirationType)Aspiration);
                vehicle.SetTransmissionType(TransmissionType);
                vehicle.SetNumberOfGears(NumberOfGears);
                vehicle.SetDriveType(DriveType);
                vehicle.SetDisplacementLiters(Displacement);
                vehicle.SetVolumetricEfficiency(VolumetricEfficiency);
                vehicle.SetBrakeSpecificFuelConsumption(SpecificConsumption);
                vehicle.SetFuelCost(FuelCost);
                vehicle.SetFuelTankCapacity(TankCapacity);
                vehicle.SetSpeedScaleFactor(SpeedScaleFactor);
                vehicle.SetFuelEconomyScaleFactor(FuelEconomyScaleFactor);
                vehicle.SetObdProtocol((DeviceStatus)ObdProtocol);
                vehicle.SetEnhancedProtocol((DeviceStatus?)EnhancedProtocol);
                vehicle.SetEnhancedNetwork(EnhancedNetwork);
                vehicle.SetSupportedPids((SupportedPids ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(pids => pids.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(pid => int.Parse(pid, NumberStyles.HexNumber, CultureInfo.InvariantCulture))));
                vehicle.GetTripMeterManager().Load(TripMeters);
                return vehicle;
            }
        }

        [Table("Modules")]
        internal class ModuleRow
        {
            [PrimaryKey, AutoIncrement]
            public int Id { get; set; }
            [Indexed]
            public string VehicleId { get; set; }
            public string Name { get; set; }
            public string FunctionalAddress { get; set; }
            public bool IsObd2Module { get; set; }
        }

        [Table("Reports")]
        internal class ReportRow
        {
            [PrimaryKey, AutoIncrement]
            public int Id { get; set; }
            [Indexed]
            public string VehicleId { get; set; }
            public int Category { get; set; }
            public string Name { get; set; }
            public DateTime DateStored { get; set; }
            public byte[] Content { get; set; }
        }
    }
}
