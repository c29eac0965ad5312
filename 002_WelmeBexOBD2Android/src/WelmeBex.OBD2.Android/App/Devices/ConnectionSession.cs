/*
 * Pairs a command channel with a wait event and a connected flag. Dispose unsubscribes
 * OnResponseReceived before disposing the channel, so the channel keeps no reference to this
 * handler, and it nulls each field first, so a second Dispose does nothing.
 */
using System ;
using System.Threading ;

using Obd.Documents ;

namespace App.Devices
{
    public partial class ConnectionSession : IDisposable
    {
        private ManualResetEvent waitEvent;
        private CommandChannel channel;
        private bool connected;

        public void Dispose()
        {
            CommandChannel current = this.channel;
            this.channel = null;
            if (current != null)
            {
                current.ResponseReceived -= this.OnResponseReceived;
                current.Dispose();
            }
            ManualResetEvent handle = this.waitEvent;
            this.waitEvent = null;
            handle?.Dispose();
        }
    }
}
