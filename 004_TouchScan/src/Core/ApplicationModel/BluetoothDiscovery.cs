using System;
using System.Collections.Generic;
using System.Linq;
using App.Devices;

namespace ApplicationModel
{
    /// <summary>
    /// Finds the paired Bluetooth adapter to connect to
    /// </summary>
    internal static class BluetoothDiscovery
    {
        /// <summary>
        /// The paired device with <paramref name="address"/>; without an address, the paired device most like an adapter
        /// (named like one); null when there is none or Bluetooth is off
        /// </summary>
        internal static BluetoothDeviceInfo FindPairedAdapter(string address)
        {
            DeviceDiscovery discovery = new DeviceDiscovery(Android.App.Application.Context);
            if (!discovery.IsEnabled)
            {
                return null;
            }
            IList<BluetoothDeviceInfo> devices = discovery.GetPairedDevices();
            if (string.IsNullOrEmpty(address))
            {
                return devices.FirstOrDefault();
            }
            return devices.FirstOrDefault(d => string.Equals(d.Address, address, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// A search for the adapter of a Bluetooth profile: is it paired, and does it answer as an adapter
        /// </summary>
        internal sealed class AdapterSearch : IDisposable
        {
            private volatile bool canceled;

            /// <summary>
            /// True when the profile's adapter (or, without one chosen, the paired adapter) answers
            /// </summary>
            internal bool FindAdapter(HostProfile profile)
            {
                if (canceled)
                {
                    return false;
                }
                BluetoothDeviceInfo device = FindPairedAdapter(profile.GetAddress());
                if (device == null || canceled)
                {
                    return false;
                }
                string answer = new DeviceDiscovery(Android.App.Application.Context).Probe(device);
                return answer != null && !canceled;
            }

            internal void Cancel()
            {
                canceled = true;
            }

            public void Dispose()
            {
                canceled = true;
            }
        }
    }
}
