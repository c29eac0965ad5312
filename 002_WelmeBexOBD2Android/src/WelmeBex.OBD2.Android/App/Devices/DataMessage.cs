/*
 * A Message subclass built from a DeviceKey and a name; the constructor leaves discovery
 * unassigned.
 */
namespace App.Devices
{
	public partial class DataMessage : Message
	{
		private string name;
		private DeviceKey deviceKey;
		private DeviceDiscovery discovery;

		public DataMessage(DeviceKey hwid, string deviceName)
		{
			deviceKey = hwid;
			name = deviceName;
		}
	}
}
