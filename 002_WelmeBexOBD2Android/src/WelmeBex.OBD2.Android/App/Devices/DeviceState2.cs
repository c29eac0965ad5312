/*
 * Holds an adapter configuration with configured and ready flags, both starting false.
 */
namespace App.Devices
{
    public partial class DeviceState2
    {
        bool configured = false;
        ad.AdapterConfig adapter;
        bool ready = false;
    }
}
