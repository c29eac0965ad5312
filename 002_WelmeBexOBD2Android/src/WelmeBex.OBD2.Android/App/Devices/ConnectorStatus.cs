namespace App.Devices
{
    /// <summary>
    /// An enumeration that represents the states of a device connection.
    /// </summary>
    public enum ConnectorStatus
    {
        /// <summary>
        /// Disconnected is zero, so an unset status reads as Disconnected.
        /// </summary>
        Disconnected = 0,
        Connecting = 1,
        Connected = 2,
        Disconnecting = 3
    }
}
