/*
 * Controller that subscribes to its SensorHub's Updated event when built, keeping address entries,
 * device state, a busy flag and handlers for mapping, connection and status changes.
 */
using System;

namespace App.Devices
{
    public partial class NetworkController : ControllerBase
    {
        /// <summary>
        /// Volatile, so a thread reading it sees the latest write without a lock.
        /// </summary>
        volatile bool busy = false;
        AddressEntry[] entries;
        DeviceState2 deviceState;

        EventHandler<MappingEventArgs> mappingChanged;
        EventHandler connected;
        EventHandler disconnected;
        EventHandler<StatusChangedEventArgs> statusChanged;

        internal NetworkController(SensorHub obdMessenger) : base(obdMessenger)
        {
            obdMessenger.Updated += OnHubUpdated;
        }

        partial class QueuedRequest
        {
            readonly bool flag;
            readonly o.Request request;
            internal QueuedRequest(bool b, o.Request d) { flag = b; request = d; }
        }
    }
}
