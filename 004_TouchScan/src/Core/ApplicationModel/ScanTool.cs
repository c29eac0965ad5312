using Dashboards;

namespace ApplicationModel
{
    /// <summary>
    /// The adapter's own settings: how it sends requests and talks on the vehicle's bus
    /// </summary>
    internal class ScanTool
    {
        private readonly AppInfo owner;
        private volatile bool sendExpectedNumberOfResponses;
        private volatile bool featureThree;
        private volatile bool safeModeDisabled;

        internal ScanTool(AppInfo owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// True to tell the adapter how many answers a request waits for, so it need not wait out its timeout
        /// </summary>
        internal void SetSendExpectedNumberOfResponses(bool value)
        {
            sendExpectedNumberOfResponses = value;
        }

        internal void SetFeatureThree(bool value)
        {
            featureThree = value;
        }

        /// <summary>
        /// Takes in the adapter settings the user chose, before a connection
        /// </summary>
        internal void ApplyOptions(DeviceSettings settings)
        {
            SetSendExpectedNumberOfResponses(settings.ExtraFlag);
            SetFeatureThree(settings.FeatureThree);
            owner.GetOptions().SetTimeout(settings.Timeout);
            owner.GetOptions().SetAutoReconnect(settings.AutoReconnect);
            ConnectionRetrySettings.SetRetryCount(settings.RetryCount);
        }

        /// <summary>
        /// True when an adapter is connected, so the app can ask it directly what it can do
        /// </summary>
        internal bool CanDirectlyAccess()
        {
            return owner.GetConnection().IsConnected();
        }

        /// <summary>
        /// J1850 safe mode: on a J1850 vehicle every read is first confirmed by the user; <paramref name="disableSafeMode"/> turns it off
        /// </summary>
        internal void ConfigureCommunicationInterface(bool disableSafeMode)
        {
            safeModeDisabled = disableSafeMode;
        }

        internal bool IsSafeMode()
        {
            return !safeModeDisabled;
        }
    }
}
