using System;
using System.IO;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;
using Android.Bluetooth;

namespace App.Devices
{
    public partial class BluetoothDeviceInfo
    {
        private string address;

        public BluetoothDeviceInfo(string name, string address) : this(name)
        {
            this.address = address;
        }

        internal BluetoothDeviceInfo(BluetoothDevice device) : this(device.Name ?? DeviceTexts.Text39, device.Address)
        {
            this.IsPaired = device.BondState == Bond.Bonded;
            this.bt = BluetoothAdapter.DefaultAdapter;
        }

        /// <summary>The Bluetooth address ("00:1D:A5:68:98:8B"), or a USB adapter's serial number.</summary>
        public string Address => this.address;

        /// <summary>A USB adapter with an FTDI chip, found on the USB bus.</summary>
        internal static BluetoothDeviceInfo ForUsb(string description, string serialNumber)
        {
            return new BluetoothDeviceInfo(description, serialNumber) { IsFtdi = true, IsPaired = true };
        }

        /// <summary>The paired device this stands for, or null when the phone does not know it.</summary>
        internal BluetoothDevice Find()
        {
            BluetoothAdapter adapter = this.bt ?? BluetoothAdapter.DefaultAdapter;
            if (adapter == null || !adapter.IsEnabled || string.IsNullOrEmpty(this.address))
                return null;
            foreach (BluetoothDevice device in adapter.BondedDevices)
                if (string.Equals(device.Address, this.address, StringComparison.OrdinalIgnoreCase))
                    return device;
            return null;
        }

        /// <summary>The device as a JSON object (deviceName, deviceAddress, paired), to keep in the settings.</summary>
        internal override string Serialize()
        {
            JsonObject json = new JsonObject
            {
                [DeviceTexts.Text20] = this.Name,
                [DeviceTexts.Text21] = this.address,
                [DeviceTexts.Text22] = this.IsPaired
            };
            return json.ToJsonString();
        }

        public override string ToString()
        {
            return new DeviceKey(this.Name, this.address).ToString();
        }
    }

    //////////////////////////////////////////////////////////////////////////////
    //
    //	A paired Bluetooth adapter: an RFCOMM (serial port profile) socket.
    //
    internal partial class BluetoothTransport
    {
        private const int MaxAttempts = 3;
        private CommandChannel channel;
        private DeviceStream stream;

        internal override bool IsOpen => this.channel != null && this.channel.State == ConnectorStatus.Connected;

        internal override int ReadQueueSize => this.stream == null ? 0 : this.stream.Available;

        internal override int WriteQueueSize => 0;

        internal override void Open()
        {
            if (this.IsOpen)
                return;
            BluetoothAdapter adapter = BluetoothAdapter.DefaultAdapter;
            if (adapter == null)
                throw new DeviceException(DeviceTexts.Text24);
            if (!adapter.IsEnabled)
                throw new DeviceException(DeviceTexts.Text25);
            this.Device = this.connection.Device as BluetoothDeviceInfo;
            if (this.Device == null)
                throw new ConfigurationException(s.ErrorMessages.NoDevice);
            BluetoothDevice device = this.Device.Find();
            if (device == null)
                throw new DeviceException(string.Format(DeviceTexts.Text34, this.Device.Name));
            this.connection.Report(string.Format(DeviceTexts.Text29, this.Device.Name));
            for (this.attempts = 1; ; this.attempts++)
            {
                this.connection.ThrowIfCanceled();
                this.Socket = device.CreateRfcommSocketToServiceRecord(Java.Util.UUID.FromString(DeviceTexts.Text17));
                try
                {
                    this.Socket.Connect();
                    break;
                }
                catch (Java.IO.IOException e)
                {
                    this.Socket.Close();
                    this.Socket = null;
                    if (this.attempts >= MaxAttempts)
                    {
                        this.connection.Report(string.Format(DeviceTexts.Text31, this.Device.Name));
                        throw new DetailedDeviceException(string.Format(DeviceTexts.Text31, this.Device.Name), e.Message, e);
                    }
                    Thread.Sleep(500);
                }
            }
            this.AttachStream(null);
            this.connection.Report(string.Format(DeviceTexts.Text30, this.Device.Name));
        }

        internal override void Send(Message message)
        {
            if (!this.IsOpen)
                throw new NotConnectedException();
            this.channel.Send(Encoding.ASCII.GetBytes(message.Serialize()));
        }

        internal override Stream GetInputStream() => this.stream;

        internal override Stream GetOutputStream() => this.stream;

        internal override void Purge()
        {
            this.stream?.Discard();
        }

        /// <summary>Talks over <paramref name="link"/> (a two-way stream), or, when null, over the open socket's streams.</summary>
        internal override bool AttachStream(Stream link)
        {
            Stream input = link ?? this.Socket?.InputStream;
            Stream output = link ?? this.Socket?.OutputStream;
            if (input == null || output == null)
                return false;
            this.channel?.Dispose();
            string name = this.Device == null ? string.Empty : this.Device.Name;
            this.channel = new CommandChannel(name, this.Device == null ? string.Empty : this.Device.Address, input, output);
            this.channel.ConnectionLost += (sender, e) => this.connection.Report(string.Format(DeviceTexts.Text32, name));
            this.channel.Connect();
            this.stream = new DeviceStream(this.channel) { ReadTimeout = this.timeout, WriteTimeout = this.timeout };
            return true;
        }

        internal override void SetTimeouts(int readTimeout, int writeTimeout)
        {
            this.timeout = readTimeout;
            if (this.stream != null)
            {
                this.stream.ReadTimeout = readTimeout;
                this.stream.WriteTimeout = writeTimeout;
            }
        }

        internal override void Close()
        {
            bool wasOpen = this.IsOpen;
            this.channel?.Dispose();
            this.channel = null;
            this.stream = null;
            this.Socket?.Close();
            this.Socket = null;
            if (wasOpen && this.Device != null)
                this.connection.Report(string.Format(DeviceTexts.Text33, this.Device.Name));
        }
    }

    //////////////////////////////////////////////////////////////////////////////
    //
    //	A Bluetooth LE adapter: the link takes writes of at most 20 bytes, so
    //	commands are queued in pieces and each send waits until they are out.
    //
    internal partial class BluetoothSession
    {
        internal const int PieceSize = 20;
        private int readTimeout = DeviceSession.DefaultTimeoutMs;
        private int writeTimeout = DeviceSession.DefaultTimeoutMs;
        private BluetoothSocket socket;

        internal override bool IsOpen => this.channel != null && this.channel.State == ConnectorStatus.Connected;

        internal override int ReadQueueSize => this.stream == null ? 0 : this.stream.Available;

        internal override int WriteQueueSize => this.queue == null ? 0 : this.queue.Count;

        internal override void Open()
        {
            if (this.IsOpen)
                return;
            BluetoothAdapter adapter = BluetoothAdapter.DefaultAdapter;
            if (adapter == null)
                throw new DeviceException(DeviceTexts.Text24);
            if (!adapter.IsEnabled)
                throw new DeviceException(DeviceTexts.Text25);
            BluetoothDeviceInfo info = this.connection.Device as BluetoothDeviceInfo;
            if (info == null)
                throw new ConfigurationException(s.ErrorMessages.NoDevice);
            BluetoothDevice device = info.Find();
            if (device == null)
                throw new DeviceException(string.Format(DeviceTexts.Text34, info.Name));
            this.deviceName = info.Name;
            this.connection.Report(string.Format(DeviceTexts.Text29, this.deviceName));
            this.socket = device.CreateRfcommSocketToServiceRecord(Java.Util.UUID.FromString(DeviceTexts.Text17));
            try
            {
                this.socket.Connect();
            }
            catch (Java.IO.IOException e)
            {
                this.socket.Close();
                this.socket = null;
                this.connection.Report(string.Format(DeviceTexts.Text31, this.deviceName));
                throw new DetailedDeviceException(string.Format(DeviceTexts.Text31, this.deviceName), e.Message, e);
            }
            this.AttachStream(null);
            this.connection.Report(string.Format(DeviceTexts.Text30, this.deviceName));
        }

        /// <summary>Queues the message and waits until it is written (or the session closes).</summary>
        internal override void Send(Message message)
        {
            if (!this.IsOpen)
                throw new NotConnectedException();
            this.command = message as CommandMessage ?? new CommandMessage(message.Serialize());
            this.ContinueEvent.Reset();
            this.channel.Send(Encoding.ASCII.GetBytes(message.Serialize()));
            if (WaitHandle.WaitAny(new WaitHandle[] { this.ContinueEvent, this.AbortEvent }, this.writeTimeout) != 0)
                throw new NotConnectedException();
        }

        internal override Stream GetInputStream() => this.stream;

        internal override Stream GetOutputStream() => this.stream;

        internal override void Purge()
        {
            this.stream?.Discard();
        }

        internal override bool AttachStream(Stream link)
        {
            Stream input = link ?? this.socket?.InputStream;
            Stream output = link ?? this.socket?.OutputStream;
            if (input == null || output == null)
                return false;
            this.channel?.Dispose();
            this.ContinueEvent = new ManualResetEvent(true);
            this.AbortEvent = new ManualResetEvent(false);
            this.channel = new CommandChannel(this.deviceName ?? string.Empty, string.Empty, input, output, PieceSize);
            this.queue = this.channel.Queue;
            this.queue.Emptied += (sender, e) => this.ContinueEvent?.Set();
            this.channel.ConnectionLost += (sender, e) =>
            {
                this.AbortEvent?.Set();
                this.connection.Report(string.Format(DeviceTexts.Text32, this.deviceName));
            };
            this.channel.Connect();
            this.stream = new DeviceStream(this.channel) { ReadTimeout = this.readTimeout, WriteTimeout = this.writeTimeout };
            return true;
        }

        internal override void SetTimeouts(int readTimeout, int writeTimeout)
        {
            this.readTimeout = readTimeout;
            this.writeTimeout = writeTimeout;
            if (this.stream != null)
            {
                this.stream.ReadTimeout = readTimeout;
                this.stream.WriteTimeout = writeTimeout;
            }
        }

        internal override void Close()
        {
            bool wasOpen = this.IsOpen;
            this.AbortEvent?.Set();
            this.channel?.Dispose();
            this.channel = null;
            this.queue = null;
            this.stream = null;
            this.socket?.Close();
            this.socket = null;
            if (wasOpen)
                this.connection.Report(string.Format(DeviceTexts.Text33, this.deviceName));
        }
    }
}
