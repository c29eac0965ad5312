/*
 * Marks a SensorHub busy for the lifetime of this object. The constructor calls BeginBusy,
 * increments Depth and captures the hub's LastMessage. Dispose decrements Depth and calls EndBusy,
 * so using a using block keeps the calls paired.
 */
using System;

namespace App.Devices
{
    partial class BusyScope : IDisposable
    {
        SensorHub hub;
        Message2 message;
        bool disposed = false;
        static int depth = 0;
        internal BusyScope(SensorHub obdMessenger)
        {
            hub = obdMessenger;
            hub.BeginBusy();
            Depth++;
            message = hub.LastMessage;
        }
        public void Dispose()
        {
            Depth--;
            hub.EndBusy();
        }
    }
}
