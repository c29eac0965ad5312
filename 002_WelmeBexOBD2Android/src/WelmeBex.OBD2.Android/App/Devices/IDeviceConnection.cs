using System;

namespace App.Devices
{
    /// <summary>
    /// An interface for a connection to a diagnostic device.
    /// </summary>
    internal interface IDeviceConnection : IDisposable
    {
        /// <summary>
        /// This reports one of the four ConnectorStatus values.
        /// </summary>
        ConnectorStatus State { get; }

        string DeviceName { get; }

        string DeviceAddress { get; }

        void Connect();

        void Disconnect();

        /// <summary>
        /// Initialize reports its outcome as a bool, which callers need to check.
        /// </summary>
        bool Initialize();

        void Send(byte[] data);

        event EventHandler StatusChanged;

        event EventHandler ConnectionLost;

        event EventHandler<DataReceivedEventArgs> DataReceived;
    }
}
