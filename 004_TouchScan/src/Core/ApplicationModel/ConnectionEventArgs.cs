using System;
using System.Collections.Generic;
using App.Devices;

namespace ApplicationModel
{
    /// <summary>
    /// The connection to the vehicle opened or closed
    /// </summary>
    internal class ConnectionChangedEventArgs : EventArgs
    {
        private readonly bool connected;
        private readonly bool reconnect;

        internal ConnectionChangedEventArgs(bool connected, bool reconnect)
        {
            this.connected = connected;
            this.reconnect = reconnect;
        }

        /// <summary>
        /// True when the vehicle is connected now
        /// </summary>
        internal bool IsConnected()
        {
            return connected;
        }

        /// <summary>
        /// True when the connection was opened again by itself after it was lost
        /// </summary>
        internal bool IsReconnect()
        {
            return reconnect;
        }
    }

    /// <summary>
    /// The connection went into another state (connecting, connected, disconnecting, disconnected)
    /// </summary>
    internal class ConnectionStatusEventArgs : EventArgs
    {
        private readonly ConnectorStatus status;

        internal ConnectionStatusEventArgs(ConnectorStatus status)
        {
            this.status = status;
        }

        internal ConnectorStatus GetStatus()
        {
            return status;
        }
    }

    /// <summary>
    /// A notice about the connection for the user
    /// </summary>
    internal class NotificationEventArgs : EventArgs
    {
        private readonly string caption;
        private readonly string message;

        internal NotificationEventArgs(string caption, string message)
        {
            this.caption = caption;
            this.message = message;
        }

        internal string GetCaption()
        {
            return caption;
        }

        internal string GetMessage()
        {
            return message;
        }
    }

    /// <summary>
    /// The monitoring session (live data from the connected vehicle) started or ended
    /// </summary>
    internal class NotificationStateArgs : EventArgs
    {
        private readonly bool active;

        internal NotificationStateArgs(bool active)
        {
            this.active = active;
        }

        /// <summary>
        /// True while the session runs
        /// </summary>
        internal bool IsActive()
        {
            return active;
        }
    }

    /// <summary>
    /// Several control modules answer: the user chooses the one the app reads first
    /// </summary>
    internal class EcuSelectionEventArgs : EventArgs
    {
        private readonly IList<string> moduleNames;
        private int selectedIndex;

        internal EcuSelectionEventArgs(IList<string> moduleNames, int selectedIndex)
        {
            this.moduleNames = moduleNames;
            this.selectedIndex = selectedIndex;
        }

        /// <summary>
        /// The names of the modules that answered, in address order
        /// </summary>
        internal IList<string> GetModuleNames()
        {
            return moduleNames;
        }

        internal int GetSelectedIndex()
        {
            return selectedIndex;
        }

        internal void SetSelectedIndex(int index)
        {
            if (index >= 0 && index < moduleNames.Count)
            {
                selectedIndex = index;
            }
        }
    }
}
