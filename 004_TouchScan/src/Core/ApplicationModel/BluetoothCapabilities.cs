using System.Collections.Generic;
using Android.Content;
using Android.Hardware.Usb;
using App.Helpers;

namespace ApplicationModel
{
    /// <summary>
    /// The ways this phone can reach an adapter
    /// </summary>
    internal static class BluetoothCapabilities
    {
        internal static bool HasBluetooth(Context context)
        {
            return BluetoothHelper.IsBluetoothSupported;
        }

        /// <summary>
        /// True when the phone is a USB host, so a USB adapter can be plugged in
        /// </summary>
        internal static bool HasOptionalFeature(Context context)
        {
            return context.GetSystemService(Context.UsbService) is UsbManager;
        }

        /// <summary>
        /// The connection modes this phone offers
        /// </summary>
        internal static IList<ConnectionMode> GetAvailableFeatures(Context context)
        {
            List<ConnectionMode> modes = new List<ConnectionMode> { ConnectionMode.Wifi };
            if (HasBluetooth(context))
            {
                modes.Add(ConnectionMode.Bluetooth);
                modes.Add(ConnectionMode.BluetoothLE);
            }
            if (HasOptionalFeature(context))
            {
                modes.Add(ConnectionMode.Usb);
            }
            modes.Add(ConnectionMode.Demo);
            return modes;
        }
    }
}
