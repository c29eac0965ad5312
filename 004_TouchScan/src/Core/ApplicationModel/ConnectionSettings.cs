using System;
using Android.Bluetooth;
using App.Devices;
using WelmeBex.Resources.General;

namespace ApplicationModel
{
    /// <summary>
    /// The adapter a connection goes to: a Wi-Fi endpoint here, a Bluetooth or USB device in the derived settings
    /// </summary>
    internal class ConnectionSettings
    {
        private readonly NetworkEndpoint endpoint;

        protected ConnectionSettings()
        {
        }

        internal ConnectionSettings(NetworkEndpoint endpoint)
        {
            this.endpoint = endpoint;
        }

        /// <summary>
        /// Points the OBD library at the adapter
        /// </summary>
        internal virtual void ApplyTo(SensorHub hub)
        {
            hub.Settings.Endpoint = endpoint;
        }

        public static implicit operator ConnectionSettings(NetworkEndpoint endpoint)
        {
            return endpoint == null ? null : new ConnectionSettings(endpoint);
        }
    }

    /// <summary>
    /// A paired Bluetooth adapter, known by its address
    /// </summary>
    internal class HostProfile : ConnectionSettings
    {
        private readonly string address;
        private BluetoothAdapter adapter;
        private bool featureSeven;
        private bool featureEight;

        internal HostProfile(string address)
        {
            this.address = address ?? string.Empty;
        }

        /// <summary>
        /// No adapter chosen yet
        /// </summary>
        internal static HostProfile GetDefault()
        {
            return new HostProfile(string.Empty);
        }

        /// <summary>
        /// The adapter's Bluetooth address ("00:1D:A5:68:98:8B"); empty when none is chosen
        /// </summary>
        internal string GetAddress()
        {
            return address;
        }

        internal void SetFeatureSeven(bool value)
        {
            featureSeven = value;
        }

        internal void SetFeatureEight(bool value)
        {
            featureEight = value;
        }

        /// <summary>
        /// The phone's Bluetooth adapter to reach the device by
        /// </summary>
        internal void SetAdapter(BluetoothAdapter adapter)
        {
            this.adapter = adapter;
        }

        internal override void ApplyTo(SensorHub hub)
        {
            BluetoothAdapter local = adapter ?? BluetoothAdapter.DefaultAdapter;
            if (local == null)
            {
                throw new ConnectionFailedException(Strings.BluetoothIsNotAvailableOnDeviceText);
            }
            if (string.IsNullOrEmpty(address))
            {
                throw new ConnectionFailedException(Strings.SelectBluetoothDeviceText);
            }
            string name = address;
            foreach (BluetoothDevice device in local.BondedDevices)
            {
                if (string.Equals(device.Address, address, StringComparison.OrdinalIgnoreCase))
                {
                    name = device.Name ?? address;
                }
            }
            hub.Device = new BluetoothDeviceInfo(name, address);
        }
    }

    /// <summary>
    /// A Bluetooth LE adapter: the paired adapter found for it
    /// </summary>
    internal class BleProfile : ConnectionSettings
    {
        internal BleProfile()
        {
        }

        internal override void ApplyTo(SensorHub hub)
        {
            BluetoothDeviceInfo device = BluetoothDiscovery.FindPairedAdapter(null);
            if (device == null)
            {
                throw new ConnectionFailedException(Strings.NoPairedBluetoothAdaptersAndroidWarning);
            }
            hub.Device = device;
        }
    }

    /// <summary>
    /// A USB adapter: its name and serial number; without a serial number, the first adapter plugged in
    /// </summary>
    internal class RouteEntry
    {
        private readonly string name;
        private readonly string serial;

        internal RouteEntry(string name, string serial)
        {
            this.name = name ?? string.Empty;
            this.serial = serial ?? string.Empty;
        }

        /// <summary>
        /// The first USB adapter found
        /// </summary>
        internal static RouteEntry GetDefault()
        {
            return new RouteEntry(Strings.FirstUsbAdapterFoundText, string.Empty);
        }

        internal string GetName()
        {
            return name;
        }

        internal string GetSerial()
        {
            return serial;
        }

        /// <summary>
        /// Reads back the text of <see cref="ToString"/>; false for an empty text
        /// </summary>
        internal static bool TryParse(string text, ref RouteEntry entry)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return false;
            }
            text = text.Trim();
            int open = text.LastIndexOf(" (", StringComparison.Ordinal);
            if (open > 0 && text.EndsWith(")", StringComparison.Ordinal))
            {
                entry = new RouteEntry(text.Substring(0, open), text.Substring(open + 2, text.Length - open - 3));
            }
            else
            {
                entry = new RouteEntry(text, string.Empty);
            }
            return true;
        }

        public override bool Equals(object obj)
        {
            RouteEntry other = obj as RouteEntry;
            return other != null && string.Equals(serial, other.serial, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            return serial.ToUpperInvariant().GetHashCode();
        }

        /// <summary>
        /// "FT232R USB UART (A1B2C3D4)", or the name alone without a serial number
        /// </summary>
        public override string ToString()
        {
            return serial.Length == 0 ? name : name + " (" + serial + ")";
        }
    }

    /// <summary>
    /// The USB adapter chosen, and the driver it is reached by
    /// </summary>
    internal class RouteBinding : ConnectionSettings
    {
        private readonly RouteEntry entry;
        private readonly string networkName;
        private NetworkConstants network;

        internal RouteBinding(RouteEntry entry, string networkName)
        {
            this.entry = entry ?? RouteEntry.GetDefault();
            this.networkName = networkName;
        }

        internal RouteEntry GetEntry()
        {
            return entry;
        }

        internal string GetNetworkName()
        {
            return networkName;
        }

        /// <summary>
        /// The phone's USB bus the adapter is plugged into
        /// </summary>
        internal void Attach(NetworkConstants network)
        {
            this.network = network;
        }

        internal override void ApplyTo(SensorHub hub)
        {
            if (network != null)
            {
                hub.Context = network.GetContext();
            }
            string serial = entry.GetSerial();
            hub.Device = serial.Length == 0 ? null : new DataMessage(new DeviceKey(entry.GetName(), serial), entry.GetName());
        }
    }
}
