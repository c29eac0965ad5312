/*
 * Builds a profile whose only item is a volts reading, keyed by a string-table default and scaled
 * to 0–24 V.
 */
using App.Devices;
namespace App.Devices {
    public class DeviceProfile {
        public readonly GenericItem primaryConfig;
        private GenericItem[] items;
        internal DeviceProfile() {
            primaryConfig = new GenericItem(Defaults.ProfileKey, 0, 0, true, new RawSampleReader(1), Priority.MediumHigh, ParameterKind.Volts, new ScaleMapping(new ValueRange(0d, 24d), ParameterKind.Volts), new Identifier(App.Strings.StringTable.TextAt42914()));
            items = new GenericItem[]{primaryConfig};
        }
		#region Private class Defaults
		private static class Defaults {
			internal static readonly string ProfileKey;

			/// <summary>
			/// Runs once, before ProfileKey is first read, so the key is looked up in the string
			/// table only once.
			/// </summary>
			static Defaults() {
				ProfileKey = App.Strings.StringTable.ProfileKeyText();
			}
		}
		#endregion
    }
}
