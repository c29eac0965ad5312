using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace App.Devices
{
    public partial class ConnectionSettings
    {
        private NetworkEndpoint endpoint;

        /// <summary>Whether the connection is switched on.</summary>
        public ToggleMode Mode { get => this.toggleMode; set => this.toggleMode = value; }

        /// <summary>True to connect by itself when the app starts.</summary>
        public bool AutoConnect { get => this.autoConnect; set => this.autoConnect = value; }

        public ushort Speed { get => this.speed; set => this.speed = value; }

        /// <summary>True to give up connecting after <see cref="Timeout"/>.</summary>
        public bool UseTimeout { get => this.useTimeout; set => this.useTimeout = value; }

        /// <summary>How long to wait before connecting, in ms.</summary>
        public uint Delay { get => this.delay; set => this.delay = value; }

        /// <summary>How long connecting may take, in ms.</summary>
        public uint Timeout { get => this.timeout; set => this.timeout = value; }

        /// <summary>True to try again after a failed connection, every <see cref="RetryInterval"/>.</summary>
        public bool UseRetry { get => this.useRetry; set => this.useRetry = value; }

        public uint RetryInterval { get => this.retryInterval; set => this.retryInterval = value; }

        /// <summary>True to keep the vehicle link alive while nothing is read, every <see cref="KeepAliveInterval"/>.</summary>
        public bool UseKeepAlive { get => this.useKeepAlive; set => this.useKeepAlive = value; }

        public uint KeepAliveInterval { get => this.keepAliveInterval; set => this.keepAliveInterval = value; }

        public ChannelOptions PrimaryChannel { get => this.primaryChannel; set => this.primaryChannel = value; }

        public ChannelOptions SecondaryChannel { get => this.secondaryChannel; set => this.secondaryChannel = value; }

        public VoltageTrigger Trigger { get => this.trigger; set => this.trigger = value; }

        public ChannelFlags Channels { get => this.channels; set => this.channels = value; }

        /// <summary>The Wi-Fi adapter's address and port; null until set (no address is assumed).</summary>
        public NetworkEndpoint Endpoint { get => this.endpoint; set => this.endpoint = value; }
    }

    public partial class ProtocolOptions
    {
        /// <summary>The adapter's answer timeout, in its own units of 4 ms (ATST).</summary>
        public byte Delay { get => this.delay; set => this.delay = value; }

        /// <summary>True to keep <see cref="Delay"/> as it is; false lets the adapter shorten it.</summary>
        public bool IsFixedDelay { get => this.fixedDelay; set => this.fixedDelay = value; }

        public bool IsEnabled { get => this.enabled; set => this.enabled = value; }

        /// <summary>True to let the adapter adapt its timing to the vehicle (ATAT).</summary>
        public bool IsAdaptive { get => this.adaptive; set => this.adaptive = value; }

        public IntervalOption Interval { get => this.interval; set => this.interval = value; }

        private void Initialize(byte delay, bool fixedDelay)
        {
            this.delay = delay;
            this.fixedDelay = fixedDelay;
        }
    }

    public partial class SettingsPair
    {
        public ProtocolOptions Protocol { get => this.protocol; set => this.protocol = value; }

        public ConnectionSettings Connection { get => this.connection; set => this.connection = value; }
    }

    public partial class ChannelOptions
    {
        public bool IsEnabled { get => this.enabled; set => this.enabled = value; }

        public bool IsInverted { get => this.inverted; set => this.inverted = value; }

        public bool IsFiltered { get => this.filtered; set => this.filtered = value; }

        public bool IsLatched { get => this.latched; set => this.latched = value; }

        public float Level { get => this.level; set => this.level = value; }

        /// <summary>How long the level must hold, in ms.</summary>
        public uint Duration { get => this.duration; set => this.duration = value; }
    }

    public partial class VoltageTrigger
    {
        public bool IsEnabled { get => this.enabled; set => this.enabled = value; }

        public bool IsArmed { get => this.armed; set => this.armed = value; }

        public bool IsLatched { get => this.latched; set => this.latched = value; }

        public VoltageEdge Edge { get => this.edge; set => this.edge = value; }

        public float Voltage { get => this.voltage; set => this.voltage = value; }

        /// <summary>How long the voltage must hold, in ms.</summary>
        public uint Duration { get => this.duration; set => this.duration = value; }
    }

    public partial class DeviceIdentity
    {
        public string Name { get => this.name; private set => this.name = value; }

        public string Identifier { get => this.identifier; private set => this.identifier = value; }

        public string Description { get => this.description; set => this.description = value; }

        public Descriptor Descriptor { get => this.descriptor; private set => this.descriptor = value; }

        /// <summary>True when the device was recognized as an adapter.</summary>
        public bool IsKnown { get => this.isKnown; set => this.isKnown = value; }

        /// <summary>A stable identifier made from the bytes of a name: the first 8 bytes of its SHA-256, in hex.</summary>
        private static string ComputeIdentifier(byte[] bytes)
        {
            byte[] hash = SHA256.HashData(bytes);
            StringBuilder text = new StringBuilder(16);
            for (int i = 0; i < 8; i++)
                text.Append(hash[i].ToString("X2", CultureInfo.InvariantCulture));
            return text.ToString();
        }

        public override string ToString()
        {
            return this.Name ?? this.Identifier ?? string.Empty;
        }
    }

    public partial class Descriptor
    {
        public string Key { get => this.key; private set => this.key = value; }

        public bool IsPaired { get => this.isPaired; private set => this.isPaired = value; }
    }

    public partial class ScanTable
    {
        public List<ScanEntry> Entries { get => this.entries; private set => this.entries = value; }

        public override string ToString()
        {
            return string.Join(" ", this.Entries);
        }
    }

    public partial class ScanEntry
    {
        public int Number { get => this.number; private set => this.number = value; }

        public byte Value { get => this.value; private set => this.value = value; }

        public bool IsSelected { get => this.isSelected; set => this.isSelected = value; }

        /// <summary>"3:1A", with a "*" after the selected entry.</summary>
        public override string ToString()
        {
            return this.Number.ToString(CultureInfo.InvariantCulture) + labels[0] + this.Value.ToString("X2", CultureInfo.InvariantCulture)
                + (this.IsSelected ? labels[1] : string.Empty);
        }
    }
}
