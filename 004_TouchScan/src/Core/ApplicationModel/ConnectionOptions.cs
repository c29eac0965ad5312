using System.Globalization;
using Dashboards;

namespace ApplicationModel
{
    /// <summary>
    /// How the next connections are made: the connection mode, the timeout, reconnecting by itself; and the language of the texts
    /// </summary>
    internal class ConnectionOptions
    {
        private volatile ConnectionMode mode = ConnectionMode.Disabled;
        private volatile bool autoReconnect;
        private volatile int timeout;

        internal ConnectionMode GetConnectionMode()
        {
            return mode;
        }

        internal void SetConnectionMode(ConnectionMode mode)
        {
            this.mode = mode;
        }

        /// <summary>
        /// True when a connection lost without the user asking is opened again by itself
        /// </summary>
        internal bool IsAutoReconnect()
        {
            return autoReconnect;
        }

        internal void SetAutoReconnect(bool autoReconnect)
        {
            this.autoReconnect = autoReconnect;
        }

        /// <summary>
        /// How long a request waits for the adapter, in ms; 0 keeps the library's own
        /// </summary>
        internal int GetTimeout()
        {
            return timeout;
        }

        internal void SetTimeout(int timeout)
        {
            this.timeout = timeout > 0 ? timeout : 0;
        }

        /// <summary>
        /// Shows the texts in the language chosen: English, or, when automatic, the phone's
        /// </summary>
        internal void SetLanguage(LanguageSelection language)
        {
            WelmeBex.Resources.Localization.SetCulture(language == LanguageSelection.English ? CultureInfo.GetCultureInfo("en-US") : CultureInfo.InstalledUICulture);
        }

        /// <summary>
        /// True when the connection may serve a diagnostic session shared with the diagnostic service: a real vehicle only
        /// </summary>
        internal bool IsSharingAllowed()
        {
            return mode != ConnectionMode.Demo;
        }

        /// <summary>
        /// True when the features barred while the vehicle moves may run anyway: only the demo vehicle, which does not really move
        /// </summary>
        internal bool AllowWhileMoving()
        {
            return mode == ConnectionMode.Demo;
        }
    }
}
