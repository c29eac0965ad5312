// Stand-in for Mono.Android's Android.Bluetooth namespace: only the types the project calls.
// The phone's Bluetooth radio is the stand-in adapter below: the host (or a test) registers the
// devices it has paired with (AddBondedDevice), each reachable at a TCP endpoint on this machine,
// and an RFCOMM socket to such a device is a TCP connection to that endpoint.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Android.Bluetooth
{
    public enum Bond
    {
        None = 10,
        Bonding = 11,
        Bonded = 12,
    }

    public sealed class BluetoothAdapter
    {
        private static readonly BluetoothAdapter defaultAdapter = new BluetoothAdapter();
        private readonly List<BluetoothDevice> devices = new List<BluetoothDevice>();
        private bool enabled = true;

        private BluetoothAdapter()
        {
        }

        /// <summary>The phone's Bluetooth adapter (null on a phone without Bluetooth; this stand-in always has one).</summary>
        public static BluetoothAdapter DefaultAdapter => defaultAdapter;

        public bool IsEnabled
        {
            get { lock (devices) return enabled; }
        }

        public bool IsDiscovering => false;

        public string Name => "Android";

        public ICollection<BluetoothDevice> BondedDevices
        {
            get
            {
                lock (devices)
                    return enabled ? devices.FindAll(d => d.BondState == Bond.Bonded) : new List<BluetoothDevice>();
            }
        }

        /// <summary>Stand-in only: a paired device the phone can reach, answering at <paramref name="endpoint"/>.</summary>
        public BluetoothDevice AddBondedDevice(string name, string address, EndPoint endpoint)
        {
            BluetoothDevice device = new BluetoothDevice(name, address, endpoint, Bond.Bonded);
            lock (devices)
            {
                devices.RemoveAll(d => d.Address == address);
                devices.Add(device);
            }
            return device;
        }
    }

    public sealed class BluetoothDevice
    {
        internal BluetoothDevice(string name, string address, EndPoint endpoint, Bond bondState)
        {
            Name = name;
            Address = address;
            Endpoint = endpoint;
            BondState = bondState;
        }

        public string Name { get; }

        public string Address { get; }

        public Bond BondState { get; }

        internal EndPoint Endpoint { get; }

        public BluetoothSocket CreateRfcommSocketToServiceRecord(Java.Util.UUID uuid)
        {
            return new BluetoothSocket(this);
        }

        public override string ToString() => Address;
    }

    public sealed class BluetoothSocket : IDisposable
    {
        private TcpClient client;
        private Stream stream;

        internal BluetoothSocket(BluetoothDevice device)
        {
            RemoteDevice = device;
        }

        public BluetoothDevice RemoteDevice { get; }

        public bool IsConnected => stream != null && client != null && client.Connected;

        public Stream InputStream => stream;

        public Stream OutputStream => stream;

        /// <summary>Connects to the device; like Android, fails with a Java IOException when the device cannot be reached.</summary>
        public void Connect()
        {
            if (RemoteDevice.Endpoint == null || !BluetoothAdapter.DefaultAdapter.IsEnabled)
                throw new Java.IO.IOException("read failed, socket might closed or timeout, read ret: -1");
            TcpClient tcp = new TcpClient { NoDelay = true };
            try
            {
                if (RemoteDevice.Endpoint is DnsEndPoint dns)
                    tcp.Connect(dns.Host, dns.Port);
                else
                    tcp.Connect((IPEndPoint)RemoteDevice.Endpoint);
            }
            catch (SocketException)
            {
                tcp.Dispose();
                throw new Java.IO.IOException("read failed, socket might closed or timeout, read ret: -1");
            }
            client = tcp;
            stream = tcp.GetStream();
        }

        public void Close()
        {
            stream?.Dispose();
            client?.Dispose();
            stream = null;
            client = null;
        }

        public void Dispose()
        {
            Close();
        }
    }
}
