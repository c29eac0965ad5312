using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using App.Devices;
using ApplicationModel;
using ItemModels;
using WelmeBex.Resources.General;

namespace Sensors
{
    /// <summary>
    /// The vehicle in use (<c>AppCore.ConnectionService</c>): keeps the active vehicle, identifies the vehicle that
    /// connects by its VIN (a new one is added and announced), and scans which PIDs it and its modules support
    /// </summary>
    internal abstract class VehicleScanManager
    {
        private const string PreferencesName = "vehicle_scan";
        private const string ActiveVehicleKey = "active_vehicle";

        private readonly object syncRoot = new object();
        private readonly AppInfo clock;
        private readonly SensorHub hub;
        private readonly IMessageService messages;
        private readonly Monitoring.Sensors monitor;
        private readonly IErrorReporter errorLog;
        private readonly ManualResetEventSlim idle = new ManualResetEventSlim(true);
        private Vehicle activeVehicle;
        private bool started;
        private int busyCount;
        private volatile bool scanning;

        private EventHandler<NewVehicleEventArgs> newVehicleDetected;
        private EventHandler<VehicleChoiceEventArgs> vehicleChoiceRequired;
        private EventHandler supportedPidsScanned;
        private EventHandler<LoggedItemsChangedEventArgs> loggedItemsChanged;
        private EventHandler<VehicleEntryDetailsEventArgs> vehicleChanged;
        private EventHandler settingsChanged;
        private EventHandler startedHandlers;

        /// <param name="clock">The app's way to the vehicle</param>
        /// <param name="messages">Where the values read by a scan are handed in</param>
        /// <param name="monitor">The live-data monitor, paused while a scan has the adapter</param>
        /// <param name="diagnostics">The enhanced diagnostics, which follow the vehicle in use by themselves</param>
        /// <param name="errorLog">Where errors are recorded</param>
        protected VehicleScanManager(AppInfo clock, IMessageService messages, Monitoring.Sensors monitor, Networking.DiagnosticClient diagnostics, IErrorReporter errorLog)
        {
            this.clock = clock;
            this.hub = clock.Hub;
            this.messages = messages;
            this.monitor = monitor;
            this.errorLog = errorLog;
        }

        /// <summary>
        /// A new connection: the values read so far belong to another session
        /// </summary>
        internal event EventHandler SessionReset;

        protected IErrorReporter ErrorLog
        {
            get { return errorLog; }
        }

        /// <summary>
        /// Takes the vehicle used last and follows the connections; what needs the vehicle database runs once it is open
        /// </summary>
        internal void Start()
        {
            lock (syncRoot)
            {
                if (started)
                {
                    return;
                }
                started = true;
                string id = GetPreferences().GetString(ActiveVehicleKey, null);
                activeVehicle = (id == null ? null : DashboardRepository.GetVehicle(id)) ?? DashboardRepository.GetVehicles().FirstOrDefault();
                UseFuelProperties(activeVehicle);
            }
            clock.GetConnection().AddConnectionChangedHandler(OnConnectionChanged);
            if (clock.GetConnection().IsConnected())
            {
                IdentifyInBackground();
            }
        }

        internal bool IsStarted()
        {
            return started;
        }

        /// <summary>
        /// True while the vehicle is identified or scanned
        /// </summary>
        internal bool IsBusy()
        {
            return Volatile.Read(ref busyCount) > 0;
        }

        /// <summary>
        /// Waits until no identification or scan runs, at most <paramref name="timeoutMilliseconds"/>
        /// </summary>
        /// <returns>True when idle</returns>
        internal bool WaitForIdle(int timeoutMilliseconds)
        {
            return idle.Wait(timeoutMilliseconds);
        }

        /// <summary>
        /// The vehicle in use, or null when there is none
        /// </summary>
        internal Vehicle GetActiveVehicle()
        {
            lock (syncRoot)
            {
                return activeVehicle;
            }
        }

        /// <summary>
        /// Makes <paramref name="vehicle"/> (null for none) the vehicle in use
        /// </summary>
        /// <param name="scanPids">True to scan the PIDs the vehicle supports when it is connected (a vehicle just added)</param>
        internal void SetActiveVehicle(Vehicle vehicle, bool scanPids)
        {
            lock (syncRoot)
            {
                activeVehicle = vehicle;
                UseFuelProperties(vehicle);
                ISharedPreferencesEditor editor = GetPreferences().Edit();
                (vehicle == null ? editor.Remove(ActiveVehicleKey) : editor.PutString(ActiveVehicleKey, vehicle.GetId())).Apply();
            }
            Raise(vehicleChanged, new VehicleEntryDetailsEventArgs(vehicle, hub.IsConnected));
            Raise(loggedItemsChanged, new LoggedItemsChangedEventArgs());
            if (scanPids && vehicle != null && hub.IsConnected)
            {
                ScanSupportedPids(false, null);
            }
        }

        /// <summary>
        /// Takes in what was stored for the vehicle in use since it was made active (edited, a build chosen, add-ons bought)
        /// </summary>
        internal void RefreshActiveVehicle()
        {
            Vehicle vehicle;
            lock (syncRoot)
            {
                if (activeVehicle != null)
                {
                    activeVehicle = DashboardRepository.GetVehicle(activeVehicle.GetId()) ?? activeVehicle;
                }
                vehicle = activeVehicle;
                UseFuelProperties(vehicle);
            }
            Raise(settingsChanged, EventArgs.Empty);
            Raise(vehicleChanged, new VehicleEntryDetailsEventArgs(vehicle, hub.IsConnected));
        }

        /// <summary>
        /// Finds or adds the vehicle of a VIN, with what the vehicle catalog tells of the VIN
        /// </summary>
        /// <param name="name">Name the user gave, or null</param>
        /// <param name="vin">VIN read from the vehicle or typed by the user</param>
        /// <param name="mode">Automatic: read at connection (a vehicle in use that has no VIN yet takes it); manual: typed</param>
        /// <param name="hasMultipleVinMatches">True when the VIN stands for several builds, for the user to pick from</param>
        /// <param name="possibleVehicles">The builds the VIN stands for</param>
        /// <returns>The vehicle, stored</returns>
        internal Vehicle AddOrUpdateAcquiredVehicle(string name, string vin, VehicleSearchMode mode, out bool hasMultipleVinMatches, out List<Vehicle2> possibleVehicles)
        {
            List<VinBuild> builds;
            try
            {
                builds = VinDecoder.Decode(vin, VehicleDatabase.GetInstance()) ?? new List<VinBuild>();
            }
            catch (Exception ex)
            {
                HandleError(ex);
                builds = new List<VinBuild>();
            }
            possibleVehicles = builds.Select(build => ToCandidate(vin, build)).ToList();
            hasMultipleVinMatches = builds.Count > 1;

            Vehicle vehicle = DashboardRepository.GetVehicles().FirstOrDefault(v => string.Equals(v.GetVin(), vin, StringComparison.OrdinalIgnoreCase));
            if (vehicle == null)
            {
                Vehicle active = GetActiveVehicle();
                vehicle = mode == VehicleSearchMode.Automatic && active != null && !active.HasVin() ? active : new Vehicle();
                vehicle.SetVin(vin);
                if (builds.Count == 1)
                {
                    ApplyBuild(vehicle, builds[0]);
                }
                else if (builds.Count > 1)
                {
                    vehicle.SetYear(builds[0].GetModelYear()); // the VIN's model year, whichever build the user picks
                }
            }
            if (!string.IsNullOrEmpty(name))
            {
                vehicle.SetName(name);
            }
            DashboardRepository.SaveVehicle(vehicle);
            return vehicle;
        }

        /// <summary>
        /// Finds which mode 01 PIDs the connected vehicle supports and announces them (the vehicle sync stores them with the
        /// vehicle in use); runs in the background
        /// </summary>
        /// <param name="rescan">True to ask the vehicle again; false to take what it told at connection</param>
        /// <param name="completed">Called when done, or null</param>
        internal void ScanSupportedPids(bool rescan, Action completed)
        {
            BeginBusy();
            Task.Run(() =>
            {
                try
                {
                    ScanPids(rescan);
                }
                catch (Exception ex)
                {
                    HandleError(ex);
                }
                finally
                {
                    EndBusy();
                    completed?.Invoke();
                }
            });
        }

        internal void AddNewVehicleDetected(EventHandler<NewVehicleEventArgs> handler)
        {
            lock (syncRoot)
            {
                newVehicleDetected += handler;
            }
        }

        internal void RemoveNewVehicleDetected(EventHandler<NewVehicleEventArgs> handler)
        {
            lock (syncRoot)
            {
                newVehicleDetected -= handler;
            }
        }

        internal void AddVehicleChoiceRequired(EventHandler<VehicleChoiceEventArgs> handler)
        {
            lock (syncRoot)
            {
                vehicleChoiceRequired += handler;
            }
        }

        internal void RemoveVehicleChoiceRequired(EventHandler<VehicleChoiceEventArgs> handler)
        {
            lock (syncRoot)
            {
                vehicleChoiceRequired -= handler;
            }
        }

        internal void AddSupportedPidsScannedHandler(EventHandler handler)
        {
            lock (syncRoot)
            {
                supportedPidsScanned += handler;
            }
        }

        internal void RemoveSupportedPidsScannedHandler(EventHandler handler)
        {
            lock (syncRoot)
            {
                supportedPidsScanned -= handler;
            }
        }

        internal void AddLoggedItemsChangedHandler(EventHandler<LoggedItemsChangedEventArgs> handler)
        {
            lock (syncRoot)
            {
                loggedItemsChanged += handler;
            }
        }

        internal void RemoveLoggedItemsChangedHandler(EventHandler<LoggedItemsChangedEventArgs> handler)
        {
            lock (syncRoot)
            {
                loggedItemsChanged -= handler;
            }
        }

        /// <summary>
        /// Another vehicle is in use, or the one in use was reloaded
        /// </summary>
        internal void AddVehicleChangedHandler(EventHandler<VehicleEntryDetailsEventArgs> handler)
        {
            lock (syncRoot)
            {
                vehicleChanged += handler;
            }
        }

        /// <summary>
        /// The settings of the vehicle in use changed
        /// </summary>
        internal void AddSettingsChangedHandler(EventHandler handler)
        {
            lock (syncRoot)
            {
                settingsChanged += handler;
            }
        }

        /// <summary>
        /// A connected vehicle was identified and made the vehicle in use
        /// </summary>
        internal void AddStartedHandler(EventHandler handler)
        {
            lock (syncRoot)
            {
                startedHandlers += handler;
            }
        }

        /// <summary>
        /// True while the connected vehicle is identified or scanned
        /// </summary>
        protected bool IsScanning()
        {
            return scanning;
        }

        /// <summary>
        /// Scans the modules whose PIDs are not known yet, one after the other
        /// </summary>
        protected void ScanEnhancedPids(Action<ScanProgress> progress, CancellationToken cancellation)
        {
            ScanModules(progress, cancellation, false);
        }

        /// <summary>
        /// Scans every module again, forgetting what earlier scans found
        /// </summary>
        protected void RescanEnhancedPids(Action<ScanProgress> progress, CancellationToken cancellation)
        {
            ScanModules(progress, cancellation, true);
        }

        protected virtual void HandleError(Exception ex)
        {
            errorLog.LogException(ex);
        }

        /// <summary>
        /// Identification started or ended: <see cref="IsScanning"/> tells which
        /// </summary>
        protected virtual void OnShown(EventArgs e)
        {
        }

        /// <summary>
        /// The connected vehicle has modules whose PIDs were never scanned
        /// </summary>
        protected virtual void OnNetworkRefresh(EventArgs e)
        {
        }

        protected virtual void OnScanFailed(ScanFailedEventArgs payload)
        {
        }

        /// <summary>
        /// The VIN could not be read while the engine runs
        /// </summary>
        protected virtual void OnEngineRunning(EventArgs e)
        {
        }

        private static ISharedPreferences GetPreferences()
        {
            return Android.App.Application.Context.GetSharedPreferences(PreferencesName, FileCreationMode.Private);
        }

        /// <summary>
        /// The engine and tank of the vehicle in use, for the values the OBD library calculates (power, fuel left...)
        /// </summary>
        private static void UseFuelProperties(Vehicle vehicle)
        {
            MeasuredItem.Vehicle = vehicle == null ? null : new FuelProperties(vehicle.GetDisplacementLiters(), vehicle.GetVolumetricEfficiency(),
                vehicle.GetFuelTankCapacity(), new FuelSettings(vehicle.GetBrakeSpecificFuelConsumption(), vehicle.GetFuelType()));
        }

        private static Vehicle2 ToCandidate(string vin, VinBuild build)
        {
            Vehicle vehicle = new Vehicle();
            vehicle.SetVin(vin);
            ApplyBuild(vehicle, build);
            Vehicle2 candidate = new Vehicle2();
            candidate.SetVehicle(vehicle);
            candidate.SetIsEnhanced(build.HasEnhancedDiagnostics());
            return candidate;
        }

        private static void ApplyBuild(Vehicle vehicle, VinBuild build)
        {
            vehicle.SetYear(build.GetModelYear());
            vehicle.SetMake(build.GetMake());
            vehicle.SetModel(build.GetModel());
            vehicle.SetOption(build.GetOption());
        }

        private void OnConnectionChanged(object sender, ConnectionChangedEventArgs e)
        {
            if (e.IsConnected() && !e.IsReconnect())
            {
                IdentifyInBackground();
            }
        }

        private void IdentifyInBackground()
        {
            BeginBusy();
            scanning = true;
            Task.Run(() =>
            {
                try
                {
                    OnShown(EventArgs.Empty);
                    IdentifyVehicle();
                }
                catch (Exception ex)
                {
                    HandleError(ex);
                }
                finally
                {
                    scanning = false;
                    EndBusy();
                    OnShown(EventArgs.Empty);
                }
            });
        }

        /// <summary>
        /// Makes the connected vehicle the vehicle in use: by its VIN, or the vehicle in use (a new one when there is none)
        /// when the VIN cannot be read; then takes in its protocol and supported PIDs and announces a new vehicle
        /// </summary>
        private void IdentifyVehicle()
        {
            Raise(SessionReset, EventArgs.Empty);

            string vin = ReadVin();
            if (vin == null && clock.GetConnection().IsEngineRunning())
            {
                OnEngineRunning(EventArgs.Empty);
            }

            Vehicle vehicle;
            bool isNew;
            bool hasMultipleVinMatches = false;
            List<Vehicle2> candidates = new List<Vehicle2>();
            if (vin != null)
            {
                isNew = !DashboardRepository.VinExists(vin);
                vehicle = AddOrUpdateAcquiredVehicle(null, vin, VehicleSearchMode.Automatic, out hasMultipleVinMatches, out candidates);
            }
            else
            {
                vehicle = GetActiveVehicle() ?? DashboardRepository.GetVehicles().FirstOrDefault();
                isNew = vehicle == null;
                if (isNew)
                {
                    vehicle = new Vehicle();
                }
            }

            if (hub.Protocol.HasValue)
            {
                vehicle.SetObdProtocol(hub.Protocol.Value);
            }
            DashboardRepository.SaveVehicle(vehicle);
            if (!vehicle.IsSameVehicle(GetActiveVehicle()))
            {
                SetActiveVehicle(vehicle, false);
            }
            ScanPids(false);

            if (isNew)
            {
                if (hasMultipleVinMatches)
                {
                    Raise(vehicleChoiceRequired, new VehicleChoiceEventArgs(candidates));
                }
                else
                {
                    Raise(newVehicleDetected, new NewVehicleEventArgs(vehicle, candidates.Any(candidate => candidate.IsEnhanced())));
                }
            }
            if (hub.Modules.Count > 0 && DashboardRepository.GetModuleInfos(vehicle).Count == 0)
            {
                OnNetworkRefresh(EventArgs.Empty);
            }
            Raise(startedHandlers, EventArgs.Empty);
        }

        /// <summary>
        /// The VIN the vehicle gives (mode 09), or null when it gives none or no valid one
        /// </summary>
        private string ReadVin()
        {
            try
            {
                string vin = hub.QueryHandler.ReadVin();
                return VinValidator.IsValid(vin) ? vin.ToUpperInvariant() : null;
            }
            catch (DeviceException)
            {
                return null;
            }
        }

        private void ScanPids(bool rescan)
        {
            Vehicle vehicle = GetActiveVehicle();
            if (vehicle == null)
            {
                return;
            }
            if (!hub.IsConnected)
            {
                OnScanFailed(new ScanFailedEventArgs(Strings.ConnectionRequiredToReadDataMessage));
                return;
            }

            try
            {
                if (rescan)
                {
                    IList<DeviceAddress> modules = hub.Modules;
                    PacketCollection supported = hub.ConnectHandler.ReadSupportedPids(modules);
                    hub.Subscriptions.SetSupported(modules.ToDictionary(module => module, module => supported.Supported(module)));
                }
            }
            catch (DeviceException ex)
            {
                OnScanFailed(new ScanFailedEventArgs(ex.Message));
                return;
            }
            Raise(supportedPidsScanned, EventArgs.Empty);
        }

        /// <summary>
        /// Asks each module of the connected vehicle, one at a time, which PIDs it supports, reads each of them once and
        /// hands the values in; stores the modules with the vehicle in use and announces the PIDs. The live values pause meanwhile
        /// </summary>
        private void ScanModules(Action<ScanProgress> progress, CancellationToken cancellation, bool rescan)
        {
            Vehicle vehicle = GetActiveVehicle();
            if (vehicle == null || !hub.IsConnected)
            {
                OnScanFailed(new ScanFailedEventArgs(Strings.ConnectionRequiredToReadDataMessage));
                return;
            }

            BeginBusy();
            monitor.SetMonitoringEnabled(false);
            try
            {
                HashSet<string> known = new HashSet<string>(rescan ? Enumerable.Empty<string>() : DashboardRepository.GetModuleInfos(vehicle).Select(info => info.GetFunctionalAddress()));
                List<DeviceAddress> modules = hub.Modules.Where(module => !known.Contains(module.ToString())).ToList();
                List<ModuleInfo> found = new List<ModuleInfo>();
                Dictionary<DeviceAddress, List<int>> pids = hub.Modules.ToDictionary(module => module, module => hub.Subscriptions.SupportedPids(module).ToList());
                for (int i = 0; i < modules.Count; i++)
                {
                    cancellation.ThrowIfCancellationRequested();
                    DeviceAddress module = modules[i];
                    List<int> supported = hub.ConnectHandler.ReadSupportedPids(new[] { module }).Supported(module);
                    pids[module] = supported;
                    string name;
                    hub.ModuleNames.TryGetValue(module, out name);
                    found.Add(new ModuleInfo(name ?? module.ToString(), module.ToString(), supported.Count > 0));
                    PublishValues(module, supported, cancellation);
                    progress?.Invoke(new ScanProgress(i + 1, modules.Count));
                }
                DashboardRepository.SaveModules(vehicle, found, !rescan);
                hub.Subscriptions.SetSupported(pids);
                Raise(supportedPidsScanned, EventArgs.Empty);
            }
            catch (OperationCanceledException)
            {
            }
            catch (DeviceException ex)
            {
                OnScanFailed(new ScanFailedEventArgs(ex.Message));
            }
            finally
            {
                monitor.SetMonitoringEnabled(true);
                EndBusy();
            }
        }

        /// <summary>
        /// Reads each supported PID of a module once and hands the values in
        /// </summary>
        private void PublishValues(DeviceAddress module, List<int> pids, CancellationToken cancellation)
        {
            List<PidValue> values = new List<PidValue>();
            foreach (int pid in pids.Where(pid => pid % 0x20 != 0))
            {
                cancellation.ThrowIfCancellationRequested();
                Parameter parameter = ParameterTable.Lookup(Parameter.Table, pid, 0);
                if (parameter == null || parameter.SampleFactory == null)
                {
                    continue;
                }
                try
                {
                    foreach (ReadingBase reading in hub.Read(parameter, module))
                    {
                        if (reading.Parameter != null)
                        {
                            values.Add(new PidValue(ObdPidKey.For(reading.Parameter), reading));
                        }
                    }
                }
                catch (NoDataException)
                {
                }
            }
            messages.Publish(values.ToArray());
        }

        private void BeginBusy()
        {
            if (Interlocked.Increment(ref busyCount) == 1)
            {
                idle.Reset();
            }
        }

        private void EndBusy()
        {
            if (Interlocked.Decrement(ref busyCount) == 0)
            {
                idle.Set();
            }
        }

        /// <summary>
        /// Calls each handler; an exception of a handler is handled as an error of the manager
        /// </summary>
        private void Raise<T>(EventHandler<T> handlers, T args) => SafeEvents.Raise(handlers, handler => ((EventHandler<T>)handler)(this, args), HandleError);

        private void Raise(EventHandler handlers, EventArgs args) => SafeEvents.Raise(handlers, handler => ((EventHandler)handler)(this, args), HandleError);
    }
}
