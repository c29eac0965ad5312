/*
 * Holds a pair of byte arrays named for start bytes and end bytes.
 */
namespace App.Devices
{
	internal class PacketBuffers
	{
		private byte[] startBytes;
		private byte[] endBytes;
	}
}
