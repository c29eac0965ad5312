using System;
using App.Devices;
using WelmeBex.Resources.General;

namespace ApplicationModel
{
    /// <summary>
    /// How the app reaches the OBD adapter; kept in the settings by name
    /// </summary>
    internal enum ConnectionMode
    {
        [GeneralResourcefulDescription(StringsKeys.UsbText)]
        Usb = 0,
        [GeneralResourcefulDescription(StringsKeys.WifiText)]
        Wifi = 1,
        [GeneralResourcefulDescription(StringsKeys.BluetoothText)]
        Bluetooth = 2,
        [GeneralResourcefulDescription(StringsKeys.BluetoothLEText)]
        BluetoothLE = 3,
        [GeneralResourcefulDescription(StringsKeys.DemoModeText)]
        Demo = 6,
        Disabled = 7
    }

    /// <summary>
    /// What each connection mode can do
    /// </summary>
    internal static class ConnectionModeInfo
    {
        /// <summary>
        /// True when the adapter reached this way can talk to the manufacturers' enhanced networks (the demo vehicle has none)
        /// </summary>
        internal static bool SupportsEnhancedNetworks(ConnectionMode mode)
        {
            return mode != ConnectionMode.Demo && mode != ConnectionMode.Disabled;
        }

        /// <summary>
        /// The OBD library's transport for a connection mode
        /// </summary>
        internal static TransportType GetTransportType(ConnectionMode mode)
        {
            switch (mode)
            {
                case ConnectionMode.Usb: return TransportType.Usb;
                case ConnectionMode.Wifi: return TransportType.Wifi;
                case ConnectionMode.Bluetooth: return TransportType.Bluetooth;
                case ConnectionMode.BluetoothLE: return TransportType.BluetoothLE;
                case ConnectionMode.Demo: return TransportType.DemoMode;
                default: throw new ConnectionFailedException(Strings.NoConnectionTypeSelectedText);
            }
        }
    }

    /// <summary>
    /// The OBD services and adapter features a screen may need from the connection
    /// </summary>
    internal enum ObdMode
    {
        /// <summary>Mode 03/07/0A: stored, pending and permanent trouble codes</summary>
        TroubleCodes,
        /// <summary>Mode 04: clearing the trouble codes</summary>
        ClearTroubleCodes,
        /// <summary>Mode 02: the freeze frame</summary>
        FreezeFrame,
        /// <summary>Mode 06: on-board monitoring test results</summary>
        MonitorTests,
        /// <summary>Mode 05: oxygen sensor test results (not on CAN, which reports them in mode 06)</summary>
        OxygenSensorTests,
        /// <summary>Generic OBD-II data on the vehicle's standard network</summary>
        GenericObd2,
        /// <summary>Raw OBD commands passed through the adapter as typed</summary>
        RawCommandPassthrough
    }

    /// <summary>
    /// Whether the vehicle moves, as its speed tells
    /// </summary>
    internal enum MotionState
    {
        Unknown,
        Stopped,
        Moving
    }

    /// <summary>
    /// The platform the app runs on
    /// </summary>
    internal enum PlatformType
    {
        Android
    }
}
