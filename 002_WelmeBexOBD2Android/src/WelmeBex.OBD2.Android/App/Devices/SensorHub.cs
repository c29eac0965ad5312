/*
 * Central hub that builds and owns the network, cellular, Wi-Fi, state, subscription, read,
 * monitor and channel components. Each one receives this hub in its constructor. The hub also
 * keeps session, tracing, busy and last-message state, and update and value-changed events. After
 * building its parts, it initializes for Wi-Fi transport with auto-connect turned off.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace App.Devices
{
    public partial class SensorHub
    {
        Obd.Documents.VehicleReport report;
        /// <summary>
        /// Default device address built from 16.
        /// </summary>
        DeviceAddress defaultAddress = new DeviceAddress(16);
        ILocalizer localizer;
        /// <summary>
        /// Upper bound on attempts, shared by all instances.
        /// </summary>
        static readonly int maxAttempts = 3;
        int attempt;
        int delay;
        UniqueNameSet names = new UniqueNameSet();
        DeviceSession session;
        bool sessionOpen;
        TraceLog trace;
        NetworkController network;
        CellularController cellular;
        WifiController wifi;
        StateController state;
        SubscriptionController subscriptions;
        ReadHandler readHandler;
        MonitorHandler monitorHandler;
        ScaledChannel channel;
        Message2 lastMessage;
        bool busy;
        EventHandler updated;
        EventHandler<NameValueEventArgs> valueChanged;
        ConnectHandler connectHandler;
        ScanHandler scanHandler;
        QueryHandler queryHandler;
        ResetHandler resetHandler;
        ClearHandler clearHandler;
        ac.DeviceBridge bridge = new ac.DeviceBridge();

        public SensorHub()
        {
            Network = new NetworkController(this);
            Cellular = new CellularController(this);
            Wifi = new WifiController(this);
            State = new StateController(this);
            // Wi-Fi must already exist here, so the subscription follows its construction.
            Wifi.Changed += OnWifiChanged;
            Subscriptions = new SubscriptionController(this);
            ReadHandler = new ReadHandler(this);
            MonitorHandler = new MonitorHandler(this);
            Channel = new ScaledChannel(this);
            // Initialize runs only after every controller and handler above has been built.
            Initialize(TransportType.Wifi);
            Wifi.Transport = TransportType.Wifi;
            // Wi-Fi is set to its transport without connecting automatically.
            Wifi.AutoConnect = false;
        }

        #region Nested
        class RetryPolicy
        {
            readonly int timeout;
            readonly int extraTimeout;
            /// <summary>
            /// Extra timeout defaults to 200 when not given.
            /// </summary>
            internal RetryPolicy(int resultTimeout, int addtionalTimeout = 200) { timeout = resultTimeout; extraTimeout = addtionalTimeout; }
        }
        #endregion
    }
}
