/*
 * Stores an Android context for device discovery and exposes a default name shared by the class.
 */
using Android.Bluetooth;
using Android.Content;
using Android.Runtime;
using Android.Util;
using App.Devices;
using Org.Json;

namespace App.Devices
{
	public partial class DeviceDiscovery
	{
		static internal readonly string DefaultName = App.Strings.StringTable.ymd();
		/// <summary>
		/// The alias starts as the same string as the default name, not a separate value.
		/// </summary>
		public   static readonly string DefaultAlias = DefaultName;

		private Context context;
		public DeviceDiscovery(Context ctx) { Context = ctx; }
	}
}
