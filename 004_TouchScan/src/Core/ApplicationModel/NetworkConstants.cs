using System.Collections.Generic;
using Android.Content;
using App.Devices;

namespace ApplicationModel
{
    /// <summary>
    /// The phone's USB bus: the adapters plugged in and the drivers they can be reached by
    /// </summary>
    internal class NetworkConstants
    {
        /// <summary>
        /// The USB serial driver of the OBD library (FTDI chips)
        /// </summary>
        internal static readonly string DefaultNetworkName = "FTDI";

        private readonly Context context;

        internal NetworkConstants(Context context)
        {
            this.context = context;
        }

        internal Context GetContext()
        {
            return context;
        }

        /// <summary>
        /// The drivers a USB adapter can be reached by
        /// </summary>
        internal static IEnumerable<string> GetNetworkNames()
        {
            return new[] { DefaultNetworkName };
        }

        /// <summary>
        /// The USB adapters plugged in, after "the first adapter found" when <paramref name="includeDefault"/> is set
        /// </summary>
        internal IEnumerable<RouteEntry> GetRouteEntries(bool includeDefault)
        {
            List<RouteEntry> entries = new List<RouteEntry>();
            if (includeDefault)
            {
                entries.Add(RouteEntry.GetDefault());
            }
            foreach (BluetoothDeviceInfo device in new DeviceDiscovery(context).GetUsbDevices())
            {
                entries.Add(new RouteEntry(device.Name, device.Address));
            }
            return entries;
        }
    }
}
