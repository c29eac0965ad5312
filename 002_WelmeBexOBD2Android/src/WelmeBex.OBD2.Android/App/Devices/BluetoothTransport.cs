/*
 * Bluetooth transport that gives subclasses its socket and device and keeps an attempt count and a
 * timeout starting at 5000; Dispose only calls Close.
 */
using Android.Bluetooth ;
using Android.Runtime ;

namespace App.Devices
{
    internal partial class BluetoothTransport : Transport
    {
        protected BluetoothSocket Socket;

        protected BluetoothDeviceInfo Device;
        private int attempts;
        private int timeout = 5000;

        internal BluetoothTransport(ac.DeviceBridge context) : base(context)
        {
        }

        public override void Dispose()
        {
            this.Close();
        }
    }
}
