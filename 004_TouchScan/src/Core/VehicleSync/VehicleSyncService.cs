using System;
using System.Collections.Generic;
using System.Linq;
using App.Devices;
using App.Helpers;
using ApplicationModel;
using IConfigurationManager;
using Sensors;

namespace VehicleSync
{
    /// <summary>
    /// Keeps the vehicle database in step with the vehicle connected and with the vehicles' builds: records the PIDs
    /// each module of the vehicle in use supports once the connection has read them, and drops the enhanced network
    /// chosen for a vehicle whose new build the user's add-ons no longer cover
    /// </summary>
    internal static class VehicleSyncService
    {
        private static bool initialized;

        /// <summary>
        /// Starts following the supported-PID scans of the connection service
        /// </summary>
        internal static void Initialize()
        {
            if (!initialized)
            {
                initialized = true;
                AppCore.ConnectionService.AddSupportedPidsScannedHandler(OnSupportedPidsScanned);
            }
        }

        /// <summary>
        /// The SAE PIDs the vehicle supports, one entry a module, in module order
        /// </summary>
        internal static List<SupportedSaePid> GetVehicles(string vehicleId)
        {
            Vehicle vehicle = DashboardRepository.GetVehicle(vehicleId);
            if (vehicle == null)
            {
                return new List<SupportedSaePid>();
            }
            return vehicle.GetSupportedPids()
                .Select(pids => new SupportedSaePid(pids.Select(pid => ParameterTable.Lookup(Parameter.Table, pid, 0))
                    .Where(parameter => parameter != null)
                    .Select(parameter => ObdPidKey.For(parameter))))
                .ToList();
        }

        /// <summary>
        /// Takes in a change of the vehicle's build: the enhanced network chosen for it is dropped when no add-on the
        /// user owns covers the new build
        /// </summary>
        internal static void ProcessVehicle(Vehicle vehicle)
        {
            if (vehicle.GetEnhancedProtocol() == null && vehicle.GetEnhancedNetwork() == null)
            {
                return;
            }
            Networking.DiagnosticReport report = AppCore.DiagnosticService == null ? null : AppCore.DiagnosticService.GetDiagnosticReport();
            if (report == null || !report.IsApplicable(vehicle.GetYearValue(), vehicle.GetMake(), vehicle.GetModel(), vehicle.GetOption()))
            {
                vehicle.SetEnhancedProtocol(null);
                vehicle.SetEnhancedNetwork(null);
                DashboardRepository.SaveVehicle(vehicle);
            }
        }

        private static void OnSupportedPidsScanned(object sender, EventArgs e)
        {
            try
            {
                Vehicle vehicle = AppCore.ConnectionService.GetActiveVehicle();
                SensorHub hub = AppCore.Clock.Hub;
                if (vehicle != null && hub.IsConnected)
                {
                    vehicle.SetSupportedPids(hub.Modules.Select(module => hub.Subscriptions.SupportedPids(module)));
                    DashboardRepository.SaveVehicle(vehicle);
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }
    }
}
