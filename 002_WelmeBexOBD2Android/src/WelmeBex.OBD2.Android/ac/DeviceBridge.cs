using System;
using App.Devices;

namespace ac
{
    /// <summary>
    /// What a session and its transport share: how to reach the adapter (transport type, settings, chosen device),
    /// the Android context, the trace, where status lines go, and whether the user canceled.
    /// </summary>
    internal class DeviceBridge
    {
        private volatile bool canceled;

        internal TransportType TransportType { get; set; } = TransportType.Wifi;

        internal ConnectionSettings Settings { get; set; } = new ConnectionSettings();

        /// <summary>The Bluetooth (<see cref="BluetoothDeviceInfo"/>) or USB (<see cref="DataMessage"/>) adapter to open.</summary>
        internal Message Device { get; set; }

        internal Android.Content.Context Context { get; set; }

        internal TraceLog Trace { get; set; } = new TraceLog();

        internal StatusMessageHandler StatusHandler { get; set; }

        internal bool Canceled => canceled;

        internal void Cancel() { canceled = true; }

        internal void ResetCancel() { canceled = false; }

        internal void ThrowIfCanceled()
        {
            if (canceled)
                throw new ConnectCanceledException();
        }

        /// <summary>Passes a status line to the client and into the trace.</summary>
        internal void Report(string status, bool isDebugMessage = false)
        {
            Trace.Note(status);
            StatusHandler?.Invoke(status, isDebugMessage);
        }

        /// <summary>A new, closed transport of the kind <paramref name="type"/>.</summary>
        internal Transport CreateTransport(TransportType type)
        {
            switch (type)
            {
                case TransportType.Wifi: return new NetworkTransport(this);
                case TransportType.Bluetooth: return new BluetoothTransport(this);
                case TransportType.BluetoothLE: return new BluetoothSession(this);
                case TransportType.Usb: return new FtdiTransport(this);
                default: throw new ConfigurationException(string.Format(s.ErrorMessages.UnsupportedTransport, type));
            }
        }
    }
}
