/*
 * Holds an address, a length byte and a frame type.
 */
namespace App.Devices
{
    class PacketHeader
    {
        DeviceAddress address;
        byte length;
        FrameType frameType;
    }
}
