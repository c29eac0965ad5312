// Stand-in for Mono.Android's Android.Hardware.Usb namespace: the USB host manager, listing the
// phone's USB devices (it has none plugged in). The app's serial link to an FTDI
// adapter goes through the FTDI driver stand-in (stubs/Android/FTDI), not through these.
using System.Collections.Generic;

namespace Android.Hardware.Usb
{
    public sealed class UsbManager : Java.Lang.Object
    {
        internal static readonly UsbManager Phone = new UsbManager();
        private readonly Dictionary<string, UsbDevice> devices = new Dictionary<string, UsbDevice>();

        private UsbManager() { }

        public IDictionary<string, UsbDevice> DeviceList
        {
            get { lock (devices) return new Dictionary<string, UsbDevice>(devices); }
        }
    }

    public sealed class UsbDevice : Java.Lang.Object
    {
        internal UsbDevice(string deviceName, int productId, string productName) => (DeviceName, ProductId, ProductName) = (deviceName, productId, productName);

        public string DeviceName { get; }
        public int ProductId { get; }
        public string ProductName { get; }
    }
}
