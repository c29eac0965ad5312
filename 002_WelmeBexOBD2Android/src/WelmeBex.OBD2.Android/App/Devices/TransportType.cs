using WelmeBex.Resources.General;

namespace App.Devices
{
    /// <summary>
    /// An enumeration of the transports a device can be connected by.
    /// </summary>
    public enum TransportType
    {
        /// <summary>
        /// Usb is zero and therefore the default transport.
        /// </summary>
        [GeneralResourcefulDescription((StringsKeys)879)]
        Usb = 0,
        [GeneralResourcefulDescription((StringsKeys)312)]
        Wifi = 1,
        [GeneralResourcefulDescription((StringsKeys)869)]
        Bluetooth = 2,
        [GeneralResourcefulDescription((StringsKeys)868)]
        BluetoothLE = 3,
        /// <summary>
        /// DemoMode is 6, which leaves 4 and 5 unnamed. Casting those still succeeds but matches no
        /// member.
        /// </summary>
        [GeneralResourcefulDescription((StringsKeys)1079)]
        DemoMode = 6
    }
}
