/*
 * Transport session holding a command queue, device stream, command channel and two reset events.
 * Dispose closes the session, then takes the channel out of its field before disposing it, so a
 * repeated Dispose sees null and skips the channel.
 */
using System.Collections.Concurrent ;
using System.Threading ;

using Android.OS ;
using Android.Runtime ;

using Obd.Documents ;

namespace App.Devices
{
    internal partial class BluetoothSession : Transport
    {
        private CommandMessage command;
        private CommandQueue queue;
        private DeviceStream stream;
        private ManualResetEvent ContinueEvent;
        private ManualResetEvent AbortEvent;
        private CommandChannel channel;
        private string deviceName;

        public BluetoothSession(ac.DeviceBridge context) : base(context)
        {
        }

        public override void Dispose()
        {
            this.Close();
            var current = this.channel;
            this.channel = null;
            current?.Dispose();
        }
    }
}
