namespace App.Devices
{
	public partial class DeviceKey
	{
		static readonly string defaultName = App.Strings.StringTable.ymd();
		string name;
		string address;

		public DeviceKey(string deviceName, string deviceAddress)
		{
			zsm = deviceName;
			zsn = deviceAddress;
		}

		public override int GetHashCode()
		{
			return (zsm == null ? 0 : zsm.GetHashCode()) ^ (zsn == null ? 0 : zsn.GetHashCode());
		}

		public override bool Equals(object obj)
		{
			if (!(obj is DeviceKey))
				return false;
			DeviceKey other = (DeviceKey)obj;
			return other.zsm == zsm && other.zsn == zsn;
		}

		public override string ToString()
		{
			if (zsl)
				return zsm;
			return string.Format(App.Strings.StringTable.yme(), zsm, zsn);
		}
	}
}
