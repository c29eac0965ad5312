using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using App.Devices;
using App.Helpers;
using Networking;
using WelmeBex.Resources.General;

namespace ApplicationModel
{
    /// <summary>
    /// The connection to the vehicle through the OBD library's <see cref="SensorHub"/>: opens and closes it, tells its
    /// state and its changes, and answers what the connected vehicle is (protocol, engine running, moving)
    /// </summary>
    internal class ConnectionManager
    {
        private const string CommunicationLogFileName = "Communication.log";
        private const int ReconnectDelayMs = 2000;

        private readonly AppInfo owner;
        private readonly SensorHub hub;
        private readonly object syncRoot = new object();
        private EventHandler<ConnectionChangedEventArgs> connectionChanged;
        private EventHandler<ConnectionStatusEventArgs> statusChanged;
        private EventHandler<Messaging.StatusMessageEventArgs> statusMessage;
        private volatile ConnectorStatus status = ConnectorStatus.Disconnected;
        private volatile bool connected;
        private volatile bool disconnectRequested;
        private int connectionCount;
        private int errorCount;
        private string lastMessage;
        private string lastCommand;
        private DeviceAddress primaryModule;
        private ConnectedModule enhancedNetwork;
        private UserSettings userSettings;
        private StreamWriter communicationLog;
        private Action reconnect;

        internal ConnectionManager(AppInfo owner)
        {
            this.owner = owner;
            hub = owner.Hub;
            hub.StatusMessage += OnStatusMessage;
            hub.Network.Disconnected += OnHubDisconnected;
            hub.Cellular.StateChanged += OnVehicleAnsweringChanged;
            hub.Updated += OnHubUpdated;
            hub.Trace.LineAdded += OnTraceLine;
        }

        /// <summary>
        /// True while the adapter is connected and the vehicle's protocol known
        /// </summary>
        internal bool IsConnected()
        {
            return hub.IsConnected;
        }

        internal bool IsConnecting()
        {
            return status == ConnectorStatus.Connecting;
        }

        internal ConnectorStatus GetStatus()
        {
            return status;
        }

        /// <summary>
        /// The last status line of the connection
        /// </summary>
        internal string GetLastMessage()
        {
            return lastMessage;
        }

        /// <summary>
        /// How many connections were opened since the app started; a new one means the cached results are stale
        /// </summary>
        internal int GetConnectionCount()
        {
            return connectionCount;
        }

        /// <summary>
        /// The requests the adapter failed (other than those no module answered) on this connection
        /// </summary>
        internal int ErrorCount()
        {
            return errorCount;
        }

        /// <summary>
        /// The kind of adapter connected (ELM327, STN chip, the demo vehicle)
        /// </summary>
        internal FrameReader GetAdapterType()
        {
            Obd.Documents.VehicleReport report = hub.Report;
            if (report != null && report.Source != FrameReader.Unknown)
            {
                return report.Source;
            }
            return hub.Adapter != null ? hub.Adapter.Reader : FrameReader.Unknown;
        }

        /// <summary>
        /// The enhanced network the connection was opened on, or null for the generic OBD-II one
        /// </summary>
        internal ConnectedModule GetEnhancedNetwork()
        {
            return enhancedNetwork;
        }

        internal void AddConnectionChangedHandler(EventHandler<ConnectionChangedEventArgs> handler)
        {
            lock (syncRoot)
            {
                connectionChanged += handler;
            }
        }

        internal void RemoveConnectionChangedHandler(EventHandler<ConnectionChangedEventArgs> handler)
        {
            lock (syncRoot)
            {
                connectionChanged -= handler;
            }
        }

        internal void AddStatusChanged(EventHandler<ConnectionStatusEventArgs> handler)
        {
            lock (syncRoot)
            {
                statusChanged += handler;
            }
        }

        internal void RemoveStatusChanged(EventHandler<ConnectionStatusEventArgs> handler)
        {
            lock (syncRoot)
            {
                statusChanged -= handler;
            }
        }

        /// <summary>
        /// Listens to the status lines of the connection under way
        /// </summary>
        internal void AddStatusChangedHandler(EventHandler<Messaging.StatusMessageEventArgs> handler)
        {
            lock (syncRoot)
            {
                statusMessage += handler;
            }
        }

        /// <summary>
        /// The vehicle's protocol, or automatic while none is known
        /// </summary>
        internal DeviceStatus GetProtocol()
        {
            return hub.Protocol ?? DeviceStatus.Automatic;
        }

        internal bool IsCanProtocol()
        {
            switch (GetProtocol())
            {
                case DeviceStatus.ISO15765_4CAN_11_500:
                case DeviceStatus.ISO15765_4CAN_29_500:
                case DeviceStatus.ISO15765_4CAN_11_250:
                case DeviceStatus.ISO15765_4CAN_29_250:
                case DeviceStatus.SAEJ1939CAN_29_250:
                case DeviceStatus.UserCAN1_11_125:
                case DeviceStatus.UserCAN2_11_50:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// True on an SAE J1850 (PWM or VPW) vehicle
        /// </summary>
        internal bool IsJ1850()
        {
            DeviceStatus protocol = GetProtocol();
            return protocol == DeviceStatus.SAEJ1850PWM || protocol == DeviceStatus.SAEJ1850VPW;
        }

        /// <summary>
        /// True when the engine turns (its speed, PID 0C, is above 0)
        /// </summary>
        internal bool IsEngineRunning()
        {
            double? rpm = ReadValue(0x0C);
            return rpm.HasValue && rpm.Value > 0;
        }

        /// <summary>
        /// True when the vehicle reports its speed (PID 0D)
        /// </summary>
        internal bool IsSpeedAvailable()
        {
            return IsConnected() && hub.Subscriptions.IsSupported(Lookup(0x0D), primaryModule);
        }

        internal MotionState GetMotionState()
        {
            double? speed = ReadValue(0x0D);
            if (!speed.HasValue)
            {
                return MotionState.Unknown;
            }
            return speed.Value > 0 ? MotionState.Moving : MotionState.Stopped;
        }

        /// <summary>
        /// True when sending requests now could disturb the vehicle: its engine runs or it moves, or it is a J1850 vehicle in safe mode
        /// </summary>
        internal bool AffectsVehicleOperation()
        {
            if (!IsConnected())
            {
                return false;
            }
            return (IsJ1850() && owner.GetScanTool().IsSafeMode()) || IsEngineRunning() || GetMotionState() == MotionState.Moving;
        }

        /// <summary>
        /// Opens the connection over the mode chosen in the options, to the adapter <paramref name="settings"/> name.
        /// </summary>
        /// <param name="settings">The adapter: its Wi-Fi endpoint, Bluetooth device or USB device</param>
        /// <param name="protocol">The protocol to try first; automatic lets the adapter search</param>
        /// <param name="automaticSearch">True to let the adapter search when <paramref name="protocol"/> does not answer</param>
        /// <param name="userSettings">The user's communication settings (initialization commands, unsupported commands, log)</param>
        /// <param name="network">The enhanced network to connect on, or null for the generic OBD-II one</param>
        /// <param name="isActive">True when the connection serves a task of its own (a network scan), so no monitoring session starts</param>
        internal void Connect(ConnectionSettings settings, DeviceStatus protocol, bool automaticSearch, UserSettings userSettings, ConnectedModule network, bool isActive)
        {
            Connect(settings, protocol, automaticSearch, userSettings, network, isActive, false);
        }

        private void Connect(ConnectionSettings settings, DeviceStatus protocol, bool automaticSearch, UserSettings userSettings, ConnectedModule network, bool isActive, bool isReconnect)
        {
            if (IsConnected())
            {
                return;
            }
            TransportType transport = ConnectionModeInfo.GetTransportType(owner.GetOptions().GetConnectionMode());
            reconnect = null;
            SetStatus(ConnectorStatus.Connecting);
            try
            {
                hub.Initialize(transport);
                if (settings != null)
                {
                    settings.ApplyTo(hub);
                }
                if (transport == TransportType.Wifi && hub.Settings.Endpoint == null)
                {
                    throw new ConnectionFailedException(Strings.NoAdapterAddressText);
                }
                DeviceStatus wanted = network != null && network.GetProtocol() != DeviceStatus.Automatic ? network.GetProtocol() : protocol;
                SessionOptions options = hub.Options;
                options.Protocol = wanted == DeviceStatus.Automatic ? (DeviceStatus?)null : wanted;
                options.DetectProtocol = automaticSearch;
                hub.Settings.UseRetry = ConnectionRetrySettings.GetRetryCount() > 0;
                if (owner.GetOptions().GetTimeout() > 0)
                {
                    options.TimeoutMs = owner.GetOptions().GetTimeout();
                }
                options.StartCommands.Clear();
                if (userSettings != null)
                {
                    options.StartCommands.AddRange(userSettings.GetStartCommands());
                }
                lock (syncRoot)
                {
                    this.userSettings = userSettings;
                    OpenCommunicationLog();
                }
                hub.Connect();
            }
            catch (ConnectCanceledException)
            {
                OnConnectFailed();
                throw;
            }
            catch (ConnectionFailedException)
            {
                OnConnectFailed();
                throw;
            }
            catch (Exception ex)
            {
                CodedException coded = ex as CodedException;
                if (coded != null && coded.Code == ErrorCode.Timeout)
                {
                    userSettings?.CountTimeout();
                }
                OnConnectFailed();
                throw new ConnectionFailedException(string.IsNullOrEmpty(ex.Message) ? Strings.UnableToConnectText : ex.Message, ex);
            }
            enhancedNetwork = network;
            errorCount = 0;
            primaryModule = null;
            Interlocked.Increment(ref connectionCount);
            connected = true;
            SetStatus(ConnectorStatus.Connected);
            reconnect = () => Connect(settings, protocol, automaticSearch, userSettings, network, isActive, true);
            SelectPrimaryModule();
            RaiseConnectionChanged(true, isReconnect);
            if (!isActive)
            {
                owner.GetMonitor().Start();
            }
        }

        /// <summary>
        /// Closes the connection the user asked to close
        /// </summary>
        internal void Disconnect()
        {
            disconnectRequested = true;
            try
            {
                reconnect = null;
                if (connected || hub.IsConnected)
                {
                    SetStatus(ConnectorStatus.Disconnecting);
                }
                hub.Disconnect();
                OnDisconnected();
            }
            finally
            {
                disconnectRequested = false;
            }
        }

        /// <summary>
        /// Stops the connection under way
        /// </summary>
        internal void CancelConnection()
        {
            reconnect = null;
            hub.CancelConnect();
        }

        private void OnConnectFailed()
        {
            lock (syncRoot)
            {
                CloseCommunicationLog();
            }
            SetStatus(ConnectorStatus.Disconnected);
        }

        /// <summary>
        /// The module read first is the engine's: the one that gives the engine speed (PID 0C); when several do, the user picks
        /// one (nobody asked, the library's choice, the lowest address, stays). The live values are read from it.
        /// </summary>
        private void SelectPrimaryModule()
        {
            List<DeviceAddress> engines = hub.Modules.Where(m => hub.Subscriptions.SupportedPids(m).Contains(0x0C)).ToList();
            if (engines.Count == 1)
            {
                primaryModule = engines[0];
            }
            else if (engines.Count >= 2)
            {
                List<string> names = engines.Select(m => hub.ModuleNames.TryGetValue(m, out string name) ? name : m.ToString()).ToList();
                EcuSelectionEventArgs args = new EcuSelectionEventArgs(names, 0);
                if (owner.GetMonitor().RequestEcuSelection(args))
                {
                    primaryModule = engines[args.GetSelectedIndex()];
                }
            }
            foreach (Subscription subscription in hub.Subscriptions.Items)
            {
                subscription.Module = GetModuleFor(subscription.Target);
            }
        }

        /// <summary>
        /// The module a parameter is read from: the primary module when it gives the parameter, else null (the first that answers)
        /// </summary>
        internal DeviceAddress GetModuleFor(Parameter parameter)
        {
            DeviceAddress module = primaryModule;
            return module != null && hub.Subscriptions.IsSupported(parameter, module) ? module : null;
        }

        private void OnDisconnected()
        {
            if (!connected)
            {
                SetStatus(ConnectorStatus.Disconnected);
                return;
            }
            connected = false;
            lock (syncRoot)
            {
                CloseCommunicationLog();
            }
            SetStatus(ConnectorStatus.Disconnected);
            owner.GetMonitor().Stop();
            RaiseConnectionChanged(false, false);
        }

        private void OnHubDisconnected(object sender, EventArgs e)
        {
            if (disconnectRequested || !connected)
            {
                return;
            }
            Action again = reconnect;
            OnDisconnected();
            if (again != null && owner.GetOptions().IsAutoReconnect())
            {
                ThreadPool.QueueUserWorkItem(_ => Reconnect(again));
            }
            else
            {
                owner.RaiseNotification(Strings.ConnectionLostCaption, Strings.ConnectionToVehicleLostText);
            }
        }

        private void Reconnect(Action again)
        {
            try
            {
                Thread.Sleep(ReconnectDelayMs);
                if (!ReferenceEquals(reconnect, again))
                {
                    return;
                }
                again();
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter?.LogException(ex);
                owner.RaiseNotification(Strings.ConnectionLostCaption, Strings.ConnectionToVehicleLostText);
            }
        }

        private void OnVehicleAnsweringChanged(object sender, StateChangedEventArgs e)
        {
            if (connected && hub.IsConnected && !e.State && e.PreviousState)
            {
                owner.RaiseNotification(Strings.VehicleNotRespondingCaption, Strings.VehicleNotRespondingText);
            }
        }

        /// <summary>
        /// Passes on the status lines meant for the user (the library's debug lines stay in its trace)
        /// </summary>
        private void OnStatusMessage(string text, bool isDebugMessage)
        {
            if (isDebugMessage)
            {
                return;
            }
            lastMessage = text;
            statusMessage?.Invoke(this, new Messaging.StatusMessageEventArgs(text));
        }

        /// <summary>
        /// Counts the reads the adapter failed and the ones it did not answer in time
        /// </summary>
        private void OnHubUpdated(object sender, EventArgs e)
        {
            UpdatedEventArgs updated = e as UpdatedEventArgs;
            if (updated == null)
            {
                return;
            }
            foreach (DispatchResult result in updated.Results)
            {
                if (result.Error == null || result.Error is NoDataException)
                {
                    continue;
                }
                Interlocked.Increment(ref errorCount);
                CodedException coded = result.Error as CodedException;
                if (coded != null && coded.Code == ErrorCode.Timeout)
                {
                    userSettings?.CountTimeout();
                }
            }
        }

        /// <summary>
        /// Each command sent and each answer: counted in the user's settings, the unsupported ones remembered, all
        /// written to the communication log when the user keeps one
        /// </summary>
        private void OnTraceLine(object sender, NameValueEventArgs e)
        {
            UserSettings settings = userSettings;
            string text = (e.Value ?? string.Empty).Trim();
            if (settings != null)
            {
                if (e.Name == "TX")
                {
                    lastCommand = text;
                    settings.CountCommand();
                }
                else if (e.Name == "RX" && lastCommand != null)
                {
                    if (text.IndexOf("NO DATA", StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        settings.CountNoData();
                        settings.AddUnsupportedCommand(lastCommand);
                    }
                    else if (text == "?")
                    {
                        settings.AddUnsupportedCommand(lastCommand);
                    }
                }
            }
            lock (syncRoot)
            {
                WriteCommunicationLog(e.Name, text);
            }
        }

        private void OpenCommunicationLog()
        {
            CloseCommunicationLog();
            if (userSettings == null || !userSettings.DatalogCommunicationEnabled)
            {
                return;
            }
            string path = Path.Combine(AppCore.LogsDirectory, CommunicationLogFileName);
            bool append = File.Exists(path) && new FileInfo(path).Length < MaxLogSize;
            communicationLog = new StreamWriter(path, append) { AutoFlush = true };
        }

        private void WriteCommunicationLog(string direction, string text)
        {
            if (communicationLog == null)
            {
                return;
            }
            if (communicationLog.BaseStream.Length >= MaxLogSize)
            {
                communicationLog.BaseStream.SetLength(0);
            }
            communicationLog.WriteLine("{0:yyyy-MM-dd HH:mm:ss.fff} {1} {2}", DateTime.Now, direction, text.Replace("\r", "\\r"));
        }

        private void CloseCommunicationLog()
        {
            if (communicationLog != null)
            {
                communicationLog.Dispose();
                communicationLog = null;
            }
        }

        private long MaxLogSize
        {
            get { return Math.Max(1, userSettings == null ? 1 : userSettings.DatalogCommunicationMaxSize) * 1024L; }
        }

        private void SetStatus(ConnectorStatus value)
        {
            if (status == value)
            {
                return;
            }
            status = value;
            statusChanged?.Invoke(this, new ConnectionStatusEventArgs(value));
        }

        private void RaiseConnectionChanged(bool isConnected, bool isReconnect)
        {
            connectionChanged?.Invoke(this, new ConnectionChangedEventArgs(isConnected, isReconnect));
        }

        /// <summary>
        /// The value of a mode 01 PID of the primary module, or null when the vehicle does not give it
        /// </summary>
        private double? ReadValue(int pid)
        {
            if (!IsConnected())
            {
                return null;
            }
            try
            {
                ReadingBase reading = hub.Read(Lookup(pid), primaryModule).FirstOrDefault();
                return reading == null ? (double?)null : reading.Value;
            }
            catch (DeviceException)
            {
                return null;
            }
        }

        private static Parameter Lookup(int pid)
        {
            return ParameterTable.Lookup(Parameter.Table, pid, 0);
        }
    }
}
