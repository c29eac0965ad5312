using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ab;
using Obd.Documents;

namespace App.Devices
{
    /// <summary>
    /// The OBD engine's facade: connects to the adapter (Wi-Fi, Bluetooth, USB, or the demo vehicle), reads parameters
    /// on demand or by subscription, and hands the other services' answers on per module.
    /// </summary>
    public partial class SensorHub : IDisposable
    {
        private readonly object busyLock = new object();
        private int busyDepth;
        private SessionOptions options = new SessionOptions();
        private PacketCollection supportedPids;
        private Dictionary<DeviceAddress, string> moduleNames = new Dictionary<DeviceAddress, string>();
        private Thread poller;
        private volatile bool polling;
        private int pollIntervalMs = 100;
        private DateTime lastKeepAlive;

        public NetworkController Network { get => network; private set => network = value; }

        public CellularController Cellular { get => cellular; private set => cellular = value; }

        public WifiController Wifi { get => wifi; private set => wifi = value; }

        public StateController State { get => state; private set => state = value; }

        public SubscriptionController Subscriptions { get => subscriptions; private set => subscriptions = value; }

        public ReadHandler ReadHandler { get => readHandler; private set => readHandler = value; }

        public MonitorHandler MonitorHandler { get => monitorHandler; private set => monitorHandler = value; }

        public ConnectHandler ConnectHandler => connectHandler;

        public ScanHandler ScanHandler => scanHandler;

        public QueryHandler QueryHandler => queryHandler;

        public ResetHandler ResetHandler => resetHandler;

        public ClearHandler ClearHandler => clearHandler;

        /// <summary>The adapter's input voltage.</summary>
        public ScaledChannel Channel { get => channel; private set => channel = value; }

        /// <summary>The connection settings; a Wi-Fi connection goes to <see cref="ConnectionSettings.Endpoint"/>.</summary>
        public ConnectionSettings Settings { get => bridge.Settings; set => bridge.Settings = value ?? new ConnectionSettings(); }

        /// <summary>The session's options (protocol, headers, timeouts, extra commands); taken in at the next connection.</summary>
        public SessionOptions Options { get => options; set => options = value ?? new SessionOptions(); }

        /// <summary>The Bluetooth (<see cref="BluetoothDeviceInfo"/>) or USB (<see cref="DataMessage"/>) adapter to connect to.</summary>
        public Message Device { get => bridge.Device; set => bridge.Device = value; }

        /// <summary>The Android context (USB needs it).</summary>
        public Android.Content.Context Context { get => bridge.Context; set => bridge.Context = value; }

        public TransportType Transport => bridge.TransportType;

        public ILocalizer Localizer { get => localizer; set => localizer = value; }

        /// <summary>Every command sent to the adapter and every answer.</summary>
        public TraceLog Trace => trace ?? bridge.Trace;

        /// <summary>Raised with each status line (connecting, connected, stages...).</summary>
        public event StatusMessageHandler StatusMessage
        {
            add { bridge.StatusHandler += value; }
            remove { bridge.StatusHandler -= value; }
        }

        /// <summary>Raised after each round of subscription reads (the arguments are <see cref="UpdatedEventArgs"/>).</summary>
        public event EventHandler Updated { add { updated += value; } remove { updated -= value; } }

        /// <summary>True while the adapter is connected and the vehicle's protocol known.</summary>
        public bool IsConnected => sessionOpen && session != null && session.IsOpen && Network.IsConnected;

        /// <summary>True while a request is out.</summary>
        public bool IsBusy => busy;

        /// <summary>The vehicle's modules (ECUs), in address order; the first is the engine's on most vehicles.</summary>
        public IList<DeviceAddress> Modules => session == null ? new DeviceAddress[0] : session.Modules;

        /// <summary>The vehicle's protocol, or null.</summary>
        public DeviceStatus? Protocol => session == null ? null : session.GetLastStatus();

        /// <summary>What the adapter told about itself.</summary>
        public ad.AdapterConfig Adapter => session == null ? null : session.Adapter;

        /// <summary>The adapter's report (identity, firmware), read at connection.</summary>
        public VehicleReport Report { get => report; internal set => report = value; }

        /// <summary>The name of each module ("ECU 7E8").</summary>
        public IDictionary<DeviceAddress, string> ModuleNames => moduleNames;

        /// <summary>How long the poller rests between rounds, in ms.</summary>
        public int PollIntervalMs
        {
            get => pollIntervalMs;
            set { pollIntervalMs = Math.Max(0, value); if (session != null) session.PollIntervalMs = pollIntervalMs; }
        }

        public bool IsPolling => polling;

        internal DeviceSession Session => session;

        internal Message2 LastMessage => lastMessage;

        internal int MaxAttempts => maxAttempts;

        internal int Attempt { get => attempt; set => attempt = value; }

        internal PacketCollection SupportedPids { get => supportedPids; set => supportedPids = value; }

        /// <summary>Sets up a session for <paramref name="transportType"/> (closing the one open); DemoMode needs no device.</summary>
        public void Initialize(TransportType transportType)
        {
            if (session != null)
            {
                StopPolling();
                if (sessionOpen || session.IsOpen)
                    Disconnect();
                session.StateChanged -= OnSessionStateChanged;
                session.Dispose();
            }
            bridge.TransportType = transportType;
            if (Wifi != null)
                Wifi.Transport = transportType;
            trace = bridge.Trace;
            session = transportType == TransportType.DemoMode ? (DeviceSession)new CanSession(bridge) : new ProtocolSession(bridge);
            session.Initialize(transportType, bridge.Device, options);
            session.PollIntervalMs = pollIntervalMs;
            session.StateChanged += OnSessionStateChanged;
            sessionOpen = false;
            connectHandler = connectHandler ?? new ConnectHandler(this);
            scanHandler = scanHandler ?? new ScanHandler(this);
            queryHandler = queryHandler ?? new QueryHandler(this);
            resetHandler = resetHandler ?? new ResetHandler(this);
            clearHandler = clearHandler ?? new ClearHandler(this);
        }

        /// <summary>
        /// Connects: opens the transport, initializes the adapter, detects the protocol and the modules and reads their
        /// supported PIDs. Throws the session's exceptions (a timeout <see cref="CodedException"/> when the adapter is silent).
        /// </summary>
        public void Connect()
        {
            if (IsConnected)
                return;
            Network.SetBusy(true);
            try
            {
                using (new BusyScope(this))
                {
                    connectHandler.Run();
                    sessionOpen = true;
                }
            }
            catch
            {
                sessionOpen = false;
                session.Disconnect();
                SetDisconnected();
                throw;
            }
            finally
            {
                Network.SetBusy(false);
            }
        }

        /// <summary>Asks a connection under way (or the request being sent) to stop.</summary>
        public void CancelConnect()
        {
            bridge.Cancel();
            session?.CancelSend();
        }

        public void Disconnect()
        {
            StopPolling();
            if (session != null && session.IsBusy)
                session.CancelSend();
            using (new BusyScope(this))
            {
                session?.Disconnect();
                sessionOpen = false;
            }
            SetDisconnected();
        }

        private void SetDisconnected()
        {
            Wifi.Connected = false;
            Cellular.Update(null, 0, false);
            Network.SetConnected(false, null);
        }

        /// <summary>Reads <paramref name="parameter"/> (mode 01) from <paramref name="module"/>, or the first module that answers, and decodes it.</summary>
        public ReadingGroup Read(Parameter parameter, DeviceAddress module = null)
        {
            return ReadHandler.Read(parameter, module);
        }

        /// <summary>Sends any request; returns each module's answer (data after the service byte). Throws <see cref="NoDataException"/> when none answers.</summary>
        public List<ResponseData> Query(RequestInfo request, DeviceAddress module = null)
        {
            DeviceSession current = session;
            if (current == null)
                throw new NotConnectedException();
            return Execute(current.CreateRequest(request, module));
        }

        internal List<ResponseData> Execute(o.Request request)
        {
            DeviceSession current = session;
            if (current == null || !current.IsOpen)
                throw new NotConnectedException();
            using (new BusyScope(this))
            {
                try
                {
                    List<ResponseData> answers = current.Execute(request);
                    lastMessage = current.LastMessage;
                    Cellular.SetRegistered(true);
                    if (request.Mode == 0x01 && request.Info.Pid == 0x01)
                        foreach (ResponseData answer in answers.Where(a => a.Data.Length > 1).Take(1))
                            Cellular.SetMil((answer.Data[1] & 0x80) != 0);
                    State.Publish(answers);
                    return answers;
                }
                catch (CodedException e) when (e.Code == ErrorCode.ConnectionLost)
                {
                    sessionOpen = false;
                    SetDisconnected();
                    throw;
                }
            }
        }

        /// <summary>The answer of <paramref name="module"/>, or, without one, of the lowest-addressed module.</summary>
        internal ResponseData Pick(List<ResponseData> answers, DeviceAddress module)
        {
            if (module != null)
                return answers.FirstOrDefault(a => module.Equals(a.Address)) ?? throw new NoDataException();
            return answers.OrderBy(a => a.Address ?? defaultAddress).First();
        }

        internal Dictionary<DeviceAddress, string> NameModules(IList<DeviceAddress> modules)
        {
            names.Clear();
            moduleNames = modules.ToDictionary(m => m, m => names.Add("ECU " + m));
            return moduleNames;
        }

        /// <summary>Subscribes to <paramref name="parameter"/>; the poller reads it by its priority.</summary>
        public Subscription Subscribe(Parameter parameter, DeviceAddress module = null)
        {
            return Subscriptions.Add(parameter, module);
        }

        public bool Unsubscribe(Parameter parameter)
        {
            return Subscriptions.Remove(parameter);
        }

        /// <summary>One round of subscription reads, now: raises ValueChanged for each value that changed, then Updated.</summary>
        public IList<DispatchResult> Poll()
        {
            List<DispatchResult> results = new List<DispatchResult>();
            foreach (Subscription subscription in Subscriptions.NextRound())
            {
                DispatchResult result = ReadHandler.Dispatch(subscription);
                results.Add(result);
                if (result.Succeeded)
                {
                    if (subscription.Update(result.Group))
                    {
                        ReadingBase reading = subscription.Reading;
                        FormattedReading formatted = reading as FormattedReading;
                        valueChanged?.Invoke(this, new NameValueEventArgs(subscription.Target.Name, formatted != null ? formatted.DisplayText : reading.ToString(), reading));
                    }
                }
                else
                {
                    subscription.Fail();
                    if (result.Error is NotConnectedException || (result.Error as CodedException)?.Code == ErrorCode.ConnectionLost)
                        break;
                }
            }
            updated?.Invoke(this, new UpdatedEventArgs(results));
            return results;
        }

        /// <summary>Starts reading the subscriptions over and over on a thread of its own, resting <see cref="PollIntervalMs"/> between rounds.</summary>
        public void StartPolling()
        {
            if (polling)
                return;
            polling = true;
            poller = new Thread(PollLoop) { IsBackground = true, Name = "OBD poller" };
            poller.Start();
        }

        public void StopPolling()
        {
            polling = false;
            Thread current = poller;
            poller = null;
            if (current != null && current != Thread.CurrentThread)
            {
                if (session != null && session.IsBusy)
                    session.CancelSend();
                current.Join(ProtocolSessionTimeouts);
            }
        }

        private const int ProtocolSessionTimeouts = 10000;

        private void PollLoop()
        {
            while (polling)
            {
                try
                {
                    if (IsConnected && !session.IsPaused)
                    {
                        if (Subscriptions.Items.Count > 0)
                            Poll();
                        else
                            KeepAlive();
                    }
                }
                catch (DeviceException e)
                {
                    Trace.Note(e.Message);
                }
                Thread.Sleep(IsConnected ? pollIntervalMs : 200);
            }
        }

        /// <summary>With nothing to read, checks now and then that the vehicle still answers.</summary>
        private void KeepAlive()
        {
            if (!Settings.UseKeepAlive || (DateTime.Now - lastKeepAlive).TotalMilliseconds < Settings.KeepAliveInterval)
                return;
            lastKeepAlive = DateTime.Now;
            bool changed;
            bool answering;
            using (new BusyScope(this))
                answering = session.TryReadFlag(out changed);
            if (changed)
                Cellular.SetRegistered(answering);
        }

        internal void BeginBusy()
        {
            Monitor.Enter(busyLock);
            busyDepth++;
            busy = true;
        }

        internal void EndBusy()
        {
            busyDepth--;
            busy = busyDepth > 0;
            Monitor.Exit(busyLock);
        }

        private void OnSessionStateChanged(object sender, StateChangedEventArgs e)
        {
            Wifi.Connected = e.State;
            if (!e.State && sessionOpen)
            {
                sessionOpen = false;
                Cellular.Update(null, 0, false);
                Network.SetConnected(false, null);
            }
        }

        private void OnWifiChanged(object sender, EventArgs e)
        {
            if (Wifi.Transport != bridge.TransportType)
                Initialize(Wifi.Transport);
        }

        public void Dispose()
        {
            StopPolling();
            if (session != null)
            {
                if (sessionOpen || session.IsOpen)
                    Disconnect();
                session.Dispose();
            }
        }
    }

    /// <summary>The results of one round of subscription reads.</summary>
    public class UpdatedEventArgs : EventArgs
    {
        public UpdatedEventArgs(IList<DispatchResult> results)
        {
            Results = results;
        }

        public IList<DispatchResult> Results { get; }
    }
}
