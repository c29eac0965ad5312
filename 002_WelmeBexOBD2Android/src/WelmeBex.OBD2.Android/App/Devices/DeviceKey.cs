/*
 * Identifies a device by a name and address pair; equality and hashing both use the two values, so
 * equal keys always hash alike.
 */
namespace App.Devices
{
	public partial class DeviceKey
	{
		static readonly string defaultName = App.Strings.StringTable.ymd();
		string name;
		string address;

		public DeviceKey(string deviceName, string deviceAddress)
		{
			Name = deviceName;
			Address = deviceAddress;
		}

		public override int GetHashCode()
		{
			// A null part counts as zero, so a key whose name and address are both null hashes to
			// 0.
			return (Name == null ? 0 : Name.GetHashCode()) ^ (Address == null ? 0 : Address.GetHashCode());
		}

		public override bool Equals(object obj)
		{
			if (!(obj is DeviceKey))
				return false;
			DeviceKey other = (DeviceKey)obj;
			// String == compares by value and treats two nulls as equal, matching the null
			// handling in GetHashCode.
			return other.Name == Name && other.Address == Address;
		}

		public override string ToString()
		{
			if (IsNameOnly)
				return Name;
			return string.Format(App.Strings.StringTable.yme(), Name, Address);
		}
	}
}
