using System;

namespace ApplicationModel
{
    /// <summary>
    /// The monitoring session: live data from the connected vehicle, from the connection until it closes
    /// </summary>
    internal class SessionMonitor
    {
        private readonly object syncRoot = new object();
        private EventHandler started;
        private EventHandler<NotificationStateArgs> stopped;
        private EventHandler<EcuSelectionEventArgs> ecuSelectionRequested;
        private volatile bool active;

        /// <summary>
        /// True while the session runs
        /// </summary>
        internal bool IsActive()
        {
            return active;
        }

        internal void AddMonitoringStarted(EventHandler handler)
        {
            lock (syncRoot)
            {
                started += handler;
            }
        }

        internal void RemoveMonitoringStarted(EventHandler handler)
        {
            lock (syncRoot)
            {
                started -= handler;
            }
        }

        internal void AddMonitoringStopped(EventHandler<NotificationStateArgs> handler)
        {
            lock (syncRoot)
            {
                stopped += handler;
            }
        }

        internal void RemoveMonitoringStopped(EventHandler<NotificationStateArgs> handler)
        {
            lock (syncRoot)
            {
                stopped -= handler;
            }
        }

        internal void AddEcuSelectionRequested(EventHandler<EcuSelectionEventArgs> handler)
        {
            lock (syncRoot)
            {
                ecuSelectionRequested += handler;
            }
        }

        internal void RemoveEcuSelectionRequested(EventHandler<EcuSelectionEventArgs> handler)
        {
            lock (syncRoot)
            {
                ecuSelectionRequested -= handler;
            }
        }

        /// <summary>
        /// Asks the user which module to read first; returns false when nobody listens, so nothing was chosen
        /// </summary>
        internal bool RequestEcuSelection(EcuSelectionEventArgs args)
        {
            EventHandler<EcuSelectionEventArgs> handler = ecuSelectionRequested;
            if (handler == null)
            {
                return false;
            }
            handler(this, args);
            return true;
        }

        internal void Start()
        {
            if (active)
            {
                return;
            }
            active = true;
            started?.Invoke(this, EventArgs.Empty);
        }

        internal void Stop()
        {
            if (!active)
            {
                return;
            }
            active = false;
            stopped?.Invoke(this, new NotificationStateArgs(false));
        }
    }
}
