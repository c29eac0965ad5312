using System;

namespace Messaging
{
    /// <summary>
    /// A status line of the connection under way ("Connecting to the adapter...")
    /// </summary>
    internal class StatusMessageEventArgs : EventArgs
    {
        private readonly string message;

        internal StatusMessageEventArgs(string message)
        {
            this.message = message;
        }

        internal string GetMessage()
        {
            return message;
        }
    }
}
