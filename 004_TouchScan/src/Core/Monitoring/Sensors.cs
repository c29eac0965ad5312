using System;
using App.Devices;
using ApplicationModel;
using ItemModels;

namespace Monitoring
{
    /// <summary>
    /// The live-data monitor (<c>AppCore.SensorMonitor</c>): runs the hub's poller while a monitoring session is open
    /// and monitoring is enabled, so that the live values reach their pages; stops it around connecting and pausing
    /// </summary>
    internal class Sensors
    {
        private readonly object syncRoot = new object();
        private readonly ItemContext context;
        private readonly AppInfo clock;
        private readonly SensorHub hub;
        private bool enabled = true;
        private EventHandler<ErrorEventArgs> fault;

        /// <param name="context">The live values, whose subscriptions the poller reads</param>
        /// <param name="clock">The app's way to the vehicle</param>
        internal Sensors(ItemContext context, AppInfo clock)
        {
            this.context = context;
            this.clock = clock;
            this.hub = clock.Hub;
            hub.Network.Disconnected += OnHubDisconnected;
            clock.GetMonitor().AddMonitoringStarted(OnMonitoringChanged);
            clock.GetMonitor().AddMonitoringStopped(OnMonitoringChanged);
        }

        /// <summary>
        /// Errors the monitor runs into
        /// </summary>
        internal void AddFaultHandler(EventHandler<ErrorEventArgs> handler)
        {
            lock (syncRoot)
            {
                fault += handler;
            }
        }

        /// <summary>
        /// A connection is about to be opened: the poller must not talk to the adapter meanwhile
        /// </summary>
        internal void OnConnecting()
        {
            Run(hub.StopPolling);
        }

        /// <summary>
        /// A connection is open: reads the items the pages require, when a monitoring session started and monitoring is enabled
        /// </summary>
        internal void OnConnected()
        {
            Run(Update);
        }

        /// <summary>
        /// Pauses (false) or resumes (true) the reading of the live values
        /// </summary>
        internal void SetMonitoringEnabled(bool value)
        {
            lock (syncRoot)
            {
                enabled = value;
            }
            Run(Update);
        }

        private void Update()
        {
            bool run;
            lock (syncRoot)
            {
                run = enabled && hub.IsConnected && clock.GetMonitor().IsActive();
            }
            if (run)
            {
                context.RefreshRequiredPids();
                hub.StartPolling();
            }
            else
            {
                hub.StopPolling();
            }
        }

        private void OnMonitoringChanged(object sender, EventArgs e)
        {
            Run(Update);
        }

        private void OnHubDisconnected(object sender, EventArgs e)
        {
            Run(hub.StopPolling);
        }

        private void Run(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                EventHandler<ErrorEventArgs> handlers = fault;
                if (handlers != null)
                {
                    handlers(this, new ErrorEventArgs(ex));
                }
            }
        }
    }
}
