using System;
using System.Globalization;
using System.Net;

namespace App.Devices
{
    /// <summary>Where a Wi-Fi adapter listens: an IP address and a TCP port.</summary>
    public partial class NetworkEndpoint
    {
        public NetworkEndpoint(IPAddress address, int port) : this()
        {
            this.Address = address;
            this.Port = port;
            this.Protocol = "tcp";
        }

        public IPAddress Address { get => this.ipAddress; set => this.ipAddress = value; }

        public int Port { get => this.port; set => this.port = value; }

        /// <summary>The transport protocol ("tcp").</summary>
        public string Protocol { get => this.a_protocol; set => this.a_protocol = value; }

        public override string ToString()
        {
            return this.ipAddress == null ? string.Empty : new IPEndPoint(this.ipAddress, this.port).ToString();
        }

        public override bool Equals(object obj)
        {
            NetworkEndpoint other = obj as NetworkEndpoint;
            return other != null && Equals(other.ipAddress, this.ipAddress) && other.port == this.port;
        }

        public override int GetHashCode()
        {
            return (this.ipAddress == null ? 0 : this.ipAddress.GetHashCode()) ^ this.port;
        }
    }
}
