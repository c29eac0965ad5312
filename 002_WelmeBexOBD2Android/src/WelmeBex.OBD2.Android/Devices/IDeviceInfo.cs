namespace Devices
{
    internal interface IDeviceInfo
    {
        /// <summary>
        /// Gets or sets the name for the item.
        /// </summary>
        /// <value>The item name.</value>
        string Label { get; set; }

        /// <summary>
        /// Settable like Label, so implementations must accept writes to both.
        /// </summary>
        string Note { get; set; }
    }
}
