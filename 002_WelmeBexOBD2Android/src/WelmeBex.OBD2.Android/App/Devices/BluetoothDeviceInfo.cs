/*
 * Holds a device name fixed at construction and paired and FTDI flags that only this class can
 * set; the private parameterless constructor uses an empty name.
 */
using Android.Bluetooth ;

namespace App.Devices
{
    public partial class BluetoothDeviceInfo : Message
    {
        public string Name { get; }
        public bool IsPaired { get; private set; }
        public bool IsFtdi { get; private set; }
        private BluetoothAdapter bt;

        public BluetoothDeviceInfo(string value)
        {
            this.Name = value;
        }
        private BluetoothDeviceInfo() : this(string.Empty)
        {
        }
    }
}
