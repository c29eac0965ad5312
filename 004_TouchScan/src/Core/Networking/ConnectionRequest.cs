using System;
using System.Threading;

namespace Networking
{
    /// <summary>
    /// A question the diagnostic client asks the user before it does something to the vehicle; the one who shows it
    /// answers with <see cref="SetAccepted"/>
    /// </summary>
    internal class ConnectionRequest
    {
        private readonly string title;
        private readonly string text;
        private readonly ManualResetEventSlim answered = new ManualResetEventSlim(false);
        private bool accepted;

        internal ConnectionRequest(string title, string text)
        {
            this.title = title;
            this.text = text;
        }

        internal string GetTitle()
        {
            return title;
        }

        internal string GetText()
        {
            return text;
        }

        internal void SetAccepted(bool value)
        {
            accepted = value;
            answered.Set();
        }

        /// <summary>
        /// Waits for the answer; false when none came in time
        /// </summary>
        internal bool WaitForAnswer(TimeSpan timeout)
        {
            return answered.Wait(timeout) && accepted;
        }
    }
}
