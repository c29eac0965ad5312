using System;
using App.Devices;

namespace ApplicationModel
{
    /// <summary>
    /// The app's way to the vehicle (<c>AppCore.Clock</c>): owns the OBD library's <see cref="SensorHub"/> and hands out
    /// the connection, its options, the adapter, the monitoring session and the display settings
    /// </summary>
    internal partial class AppInfo
    {
        private readonly SensorHub hub;
        private readonly ConnectionOptions options;
        private readonly ScanTool scanTool;
        private readonly SessionMonitor monitor;
        private readonly ConnectionManager connection;
        private readonly DisplaySettings current;
        private readonly ItemRanges ranges;
        private EventHandler<NotificationEventArgs> notification;

        internal AppInfo()
        {
            hub = new SensorHub();
            options = new ConnectionOptions();
            scanTool = new ScanTool(this);
            monitor = new SessionMonitor();
            connection = new ConnectionManager(this);
            current = new DisplaySettings();
            ranges = new ItemRanges();
        }

        /// <summary>
        /// The OBD library's engine: every read and request of the app goes through it
        /// </summary>
        internal SensorHub Hub
        {
            get { return hub; }
        }

        /// <summary>
        /// The version of the OBD library
        /// </summary>
        internal static Version GetVersion()
        {
            return typeof(SensorHub).Assembly.GetName().Version;
        }

        /// <summary>
        /// The protocols the user can choose, automatic search first
        /// </summary>
        internal static DeviceStatus[] GetProtocols()
        {
            return (DeviceStatus[])Enum.GetValues(typeof(DeviceStatus));
        }

        /// <summary>
        /// True when <paramref name="protocol"/> is one the adapter found, not the automatic search
        /// </summary>
        internal static bool IsDetectedProtocol(DeviceStatus protocol)
        {
            return protocol != DeviceStatus.Automatic && Enum.IsDefined(typeof(DeviceStatus), protocol);
        }

        /// <summary>
        /// True for an item the user defined (a user PID), not one of the library's
        /// </summary>
        internal static bool IsUserDefined(ItemKey key)
        {
            return key is UserPid;
        }

        /// <summary>
        /// Now, by the clock of the phone
        /// </summary>
        internal DateTime Current()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Tells the engine the platform it runs on; on Android the adapter links (USB) need the app's context
        /// </summary>
        internal void SetPlatform(PlatformType platform)
        {
            if (platform == PlatformType.Android)
            {
                hub.Context = Android.App.Application.Context;
            }
        }

        internal ConnectionManager GetConnection()
        {
            return connection;
        }

        internal ConnectionOptions GetOptions()
        {
            return options;
        }

        internal ScanTool GetScanTool()
        {
            return scanTool;
        }

        internal SessionMonitor GetMonitor()
        {
            return monitor;
        }

        internal DisplaySettings GetCurrent()
        {
            return current;
        }

        /// <summary>
        /// The ranges of the items' values in the units shown
        /// </summary>
        internal ItemRanges GetRanges()
        {
            return ranges;
        }

        /// <summary>
        /// What the connected adapter told about itself
        /// </summary>
        internal AdapterInfo GetDeviceInfo()
        {
            return new AdapterInfo(hub, options.GetConnectionMode(), connection.GetStatus(), connection.GetLastMessage());
        }

        /// <summary>
        /// True when the connected vehicle and adapter can do <paramref name="mode"/>; nothing is supported while disconnected
        /// </summary>
        internal bool IsModeSupported(ObdMode mode)
        {
            if (!connection.IsConnected())
            {
                return false;
            }
            switch (mode)
            {
                case ObdMode.GenericObd2:
                    return connection.GetEnhancedNetwork() == null;
                case ObdMode.RawCommandPassthrough:
                    return hub.Transport != TransportType.DemoMode;
                default:
                    return true;
            }
        }

        internal void AddNotificationHandler(EventHandler<NotificationEventArgs> handler)
        {
            notification += handler;
        }

        internal void RaiseNotification(string caption, string message)
        {
            notification?.Invoke(this, new NotificationEventArgs(caption, message));
        }
    }
}
