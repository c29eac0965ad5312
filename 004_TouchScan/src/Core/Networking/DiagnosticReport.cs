using System.Collections.Generic;
using System.Linq;
using App.Devices;
using App.Helpers;
using ApplicationModel;
using Sensors;
using VehicleData;

namespace Networking
{
    /// <summary>
    /// The enhanced diagnostics the user's add-ons give for a vehicle: its generic OBD-II network, its manufacturer
    /// networks and their modules, and the scan that finds which of those modules the vehicle has
    /// </summary>
    internal class DiagnosticReport
    {
        private static readonly byte TesterPresent = 0x3E;

        private readonly DiagnosticClient client;
        private readonly Vehicle vehicle;
        private readonly List<VehicleMakeDatabase.Entry> contents;

        internal DiagnosticReport(DiagnosticClient client, Vehicle vehicle, List<VehicleMakeDatabase.Entry> contents)
        {
            this.client = client;
            this.vehicle = vehicle;
            this.contents = contents;
        }

        private IEnumerable<ConnectedModule> Networks
        {
            get { return contents.SelectMany(entry => entry.Networks); }
        }

        /// <summary>
        /// True when the add-ons of the report cover the build given (they cover every option of a model)
        /// </summary>
        internal bool IsApplicable(int year, string make, string model, string option)
        {
            return contents.Any(entry => entry.Covers(year, make, model));
        }

        /// <summary>
        /// The manufacturer networks
        /// </summary>
        internal List<ConnectedModule> GetEnhancedNetworks()
        {
            return Networks.Where(network => !network.IsPrimary()).ToList();
        }

        /// <summary>
        /// The network the OBD-II services are read on, or null when the add-ons do not describe it
        /// </summary>
        internal ConnectedModule GetPrimaryModule()
        {
            return Networks.FirstOrDefault(network => network.IsPrimary());
        }

        /// <summary>
        /// True when the networks list modules a scan can look for
        /// </summary>
        internal bool IsScannable()
        {
            return Networks.Any(network => network.GetNetworks().Any());
        }

        /// <summary>
        /// True when the vehicle's modules must be scanned before its enhanced networks are used: no scan found any yet
        /// </summary>
        internal bool RequiresNetworkScan()
        {
            return IsScannable() && DashboardRepository.GetModuleInfos(vehicle).Count == 0;
        }

        /// <summary>
        /// The enhanced parameters a module gives
        /// </summary>
        internal List<string> GetParameters(VehicleModule module)
        {
            return module.GetParameters();
        }

        /// <summary>
        /// Looks for the modules of the networks on the protocol connected: each answers a tester-present request at its
        /// header. Modules found by an earlier scan are not asked again unless <paramref name="rescanModules"/> is set;
        /// the networks that need an extended session are scanned only when the user agrees.
        /// </summary>
        internal NetworkScanResult ScanNetworks(AppInfo clock, bool rescanModules)
        {
            SensorHub hub = clock.Hub;
            List<ModuleInfo> known = rescanModules ? new List<ModuleInfo>() : DashboardRepository.GetModuleInfos(vehicle);
            List<ModuleInfo> found = new List<ModuleInfo>();
            try
            {
                foreach (ConnectedModule network in Networks.Where(network => hub.Protocol == null || network.GetProtocol() == DeviceStatus.Automatic || network.GetProtocol() == hub.Protocol))
                {
                    if (network.RequiresElevatedSession() && !client.Confirm(WelmeBex.Resources.General.Strings.WarningCaption, WelmeBex.Resources.General.Strings.ConnectingToEnhancedNetworkElevatedDiagnosticSessionWarning))
                    {
                        continue;
                    }
                    foreach (VehicleModule module in network.GetNetworks())
                    {
                        bool present = known.Any(info => info.GetName() == module.GetName() && info.GetFunctionalAddress() == network.GetFunctionalAddress())
                            || Answers(hub, module);
                        if (present)
                        {
                            found.Add(new ModuleInfo(module.GetName(), network.GetFunctionalAddress(), module.IsObd2Module()));
                        }
                    }
                }
                return new NetworkScanResult(true, found);
            }
            catch (DeviceException ex)
            {
                AppCore.ErrorReporter.LogException(ex);
                return new NetworkScanResult(false, found);
            }
        }

        private static bool Answers(SensorHub hub, VehicleModule module)
        {
            try
            {
                return hub.Query(new ab.RequestInfo(TesterPresent, new byte[] { 0x00 }, module.GetHeader())).Count > 0;
            }
            catch (NoDataException)
            {
                return false;
            }
        }
    }
}
