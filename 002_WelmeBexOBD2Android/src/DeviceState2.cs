namespace App.Devices
{
    public class DeviceState2
    {
        bool configured = false;
        ad.AdapterConfig adapter;
        bool ready = false;
    }
}
