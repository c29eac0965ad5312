// Stand-in for the FTDI D2xx Android driver's device manager (com.ftdi.j2xx.D2xxManager). The
// USB bus has no FTDI device on it: a scan finds none (an FTDI device would answer at a TCP
// endpoint on this machine, the stand-in adapter; opening it connects to that endpoint).
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Android.Content;

namespace Com.Ftdi.J2xx
{
    public class D2xxManager
    {
        public const byte FtPurgeRx = 1;
        public const byte FtPurgeTx = 2;
        public const byte FtDataBits8 = 8;
        public const byte FtStopBits1 = 0;
        public const byte FtParityNone = 0;

        private static readonly D2xxManager instance = new D2xxManager();
        private readonly List<Entry> devices = new List<Entry>();
        private List<Entry> listed = new List<Entry>();

        private D2xxManager()
        {
        }

        public static D2xxManager GetInstance(Context context) => instance;

        /// <summary>Scans the USB bus; returns the number of FTDI devices found.</summary>
        public int CreateDeviceInfoList(Context context)
        {
            lock (devices)
            {
                listed = new List<Entry>(devices);
                return listed.Count;
            }
        }

        public FtDeviceInfoListNode GetDeviceInfoListDetail(int index)
        {
            lock (devices)
                return index >= 0 && index < listed.Count ? listed[index].Node : null;
        }

        /// <summary>Opens the <paramref name="index"/>-th device of the last scan; null when it cannot be opened.</summary>
        public FT_Device OpenByIndex(Context context, int index)
        {
            Entry entry;
            lock (devices)
            {
                if (index < 0 || index >= listed.Count)
                    return null;
                entry = listed[index];
            }
            TcpClient client = new TcpClient { NoDelay = true };
            try
            {
                if (entry.Endpoint is DnsEndPoint dns)
                    client.Connect(dns.Host, dns.Port);
                else
                    client.Connect((IPEndPoint)entry.Endpoint);
            }
            catch (SocketException)
            {
                client.Dispose();
                return null;
            }
            return new FT_Device(client.GetStream());
        }

        public class FtDeviceInfoListNode
        {
            internal FtDeviceInfoListNode(string description, string serialNumber)
            {
                Description = description;
                SerialNumber = serialNumber;
            }

            public string Description { get; }

            public string SerialNumber { get; }
        }

        private sealed class Entry
        {
            internal Entry(FtDeviceInfoListNode node, EndPoint endpoint)
            {
                Node = node;
                Endpoint = endpoint;
            }

            internal FtDeviceInfoListNode Node { get; }

            internal EndPoint Endpoint { get; }
        }
    }
}
