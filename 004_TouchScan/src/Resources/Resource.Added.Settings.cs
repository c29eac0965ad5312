#pragma warning disable 1591

// Resource ids the settings screens use that no Resource.Designer*.cs file holds (written like
// Resource.Added.cs). The string arrays the preference screens list (0x7f03 the array type byte) take a
// block of their own, 0x7f0309xx. label_help_txt is WelmeBex.Resources' own id: on Android a library's
// resources join the app's, so the app's resources name it too.
namespace WelmeBex.Mobile.Applications {
	
	public partial class Resource {
		
		public partial class Array {
			
			// 0x7f030900: xml/SettingsAdvancedPreferences: service_mode_initiation, shown texts
			public const int setui_service_mode_initiation_entries = 2130905344;
			
			// 0x7f030901: xml/SettingsAdvancedPreferences: service_mode_initiation, stored values
			public const int setui_service_mode_initiation_values = 2130905345;
			
			// 0x7f030902: xml/SettingsCommunicationsPreferences: connection_timeout, shown texts
			public const int setui_connection_timeout_entries = 2130905346;
			
			// 0x7f030903: xml/SettingsCommunicationsPreferences: connection_timeout, stored values (ms)
			public const int setui_connection_timeout_values = 2130905347;
			
			// 0x7f030904: xml/SettingsGeneralPreferences: decimal_precision, shown texts
			public const int setui_decimal_precision_entries = 2130905348;
			
			// 0x7f030905: xml/SettingsGeneralPreferences: decimal_precision, stored values
			public const int setui_decimal_precision_values = 2130905349;
		}
		
		public partial class String {
			
			// 0x7f0f01d2: ListPreferenceDialogFragmentWithPositiveHelp: help button (WelmeBex.Resources.Resource.String.label_help_txt)
			public const int label_help_txt = 2131689938;
		}
	}
}
