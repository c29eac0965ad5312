namespace App.Devices
{
	public abstract partial class Parameter
	{
		/// <summary>
		/// The adapter's own values (its battery voltage), read by <see cref="RawSampleReader"/>.
		/// </summary>
		internal static DeviceProfile Profile => profile;
	}
}
