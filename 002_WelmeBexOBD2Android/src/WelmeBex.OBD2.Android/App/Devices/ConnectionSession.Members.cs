using System;
using System.Text;
using System.Threading;

namespace App.Devices
{
    //////////////////////////////////////////////////////////////////////////////
    //
    //	One command at a time over a channel: sends a command and waits for the
    //	adapter's answer (up to its prompt). Used to probe a device before a
    //	session is opened on it.
    //
    public partial class ConnectionSession
    {
        private string answer;

        internal ConnectionSession(CommandChannel commandChannel)
        {
            this.channel = commandChannel;
            this.waitEvent = new ManualResetEvent(false);
            this.channel.ResponseReceived += this.OnResponseReceived;
            if (this.channel.State != ConnectorStatus.Connected)
                this.channel.Connect();
        }

        /// <summary>True once the device has answered with a prompt.</summary>
        public bool IsConnected => this.connected;

        /// <summary>
        /// Sends <paramref name="command"/> and returns the answer's text without echo, blank lines and prompt;
        /// throws a timeout <see cref="CodedException"/> when no prompt comes within <paramref name="timeoutMs"/>.
        /// </summary>
        internal string Execute(string command, int timeoutMs)
        {
            CommandChannel current = this.channel;
            if (current == null)
                throw new NotConnectedException();
            this.waitEvent.Reset();
            current.Send(Encoding.ASCII.GetBytes(command + "\r"));
            if (!this.waitEvent.WaitOne(timeoutMs))
                throw new CodedException(s.ErrorMessages.Timeout, string.Format(s.ErrorMessages.TimeoutDetails, timeoutMs, command), ErrorOrigin.Primary, ErrorCode.Timeout);
            StringBuilder text = new StringBuilder();
            foreach (string line in this.answer.Split(new[] { '\r', '\n', '>' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string trimmed = line.Trim();
                if (trimmed.Length == 0 || (command.Length > 0 && trimmed == command))
                    continue;
                if (text.Length > 0)
                    text.Append('\n');
                text.Append(trimmed);
            }
            return text.ToString();
        }

        private void OnResponseReceived(object sender, DataReceivedEventArgs e)
        {
            this.answer = Encoding.ASCII.GetString(e.Data);
            this.connected = true;
            this.waitEvent?.Set();
        }
    }
}
