/*
 * Pairs a device address with a flag given at construction time.
 */
namespace App.Devices
{
    partial class AddressEntry
    {
        DeviceAddress address;
        bool added;
        internal AddressEntry(DeviceAddress pid, bool added)
        {
            Address = pid;
            Added = added;
        }
    }
}
