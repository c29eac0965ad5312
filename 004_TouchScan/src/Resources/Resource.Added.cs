#pragma warning disable 1591

// Resource ids the app's code uses that no Resource.Designer*.cs file holds: drawables, colours, xml
// (preference screens and the USB device filter), one layout, ids and one string. Values follow the
// designers' type bytes (0x7f05 color, 0x7f07 drawable, 0x7f08 id, 0x7f0b layout, 0x7f0f string,
// 0x7f12 xml, the type byte of the xml ids the code writes as literals) and clash with no value of a
// designer file nor with any literal id the code writes; where the code writes an id as a literal, the
// name carries exactly that value. A picture is a blank placeholder: no art ships with these ids.
namespace WelmeBex.Mobile.Applications {
	
	public partial class Resource {
		
		public partial class Color {
			
			// 0x7f0500c6: DashboardActivity literal: location text, not configured
			public const int location_not_configured_text = 2131034310;
			
			// 0x7f050178: DashboardActivity literal: location text, configured
			public const int location_configured_text = 2131034488;
			
			// 0x7f050180: GraphItemRow: name text of an item without data
			public const int LoggableItemTextColor = 2131034496;
			
			// 0x7f050181: GraphItemRow: name text of an item with data
			public const int LoggableItemTextColorSelected = 2131034497;
			
			// 0x7f050182: IAPProductDetailsActivity: buy button text
			public const int primaryTextColour = 2131034498;
		}
		
		public partial class Drawable {
			
			// 0x7f07005c: davla literal: copy/link button of a local dashboard
			public const int dashboard_copy_icon = 2131165276;
			
			// 0x7f070068: ReadinessListFragment literal: available, complete, standard without warning
			public const int readiness_ok = 2131165288;
			
			// 0x7f07008b: DiagnosticReportFragment literal: section read
			public const int report_status_done = 2131165323;
			
			// 0x7f07008c: DiagnosticReportFragment literal: section being read (animated)
			public const int report_status_pending = 2131165324;
			
			// 0x7f07008d: DiagnosticReportFragment literal: section empty or not supported
			public const int report_status_none = 2131165325;
			
			// 0x7f07008e: DiagnosticReportFragment literal: section not read yet
			public const int report_status_idle = 2131165326;
			
			// 0x7f070091: ProductListAdapter literal: product downloaded
			public const int iap_downloaded = 2131165329;
			
			// 0x7f070092: ProductListAdapter literal: product bought, download available
			public const int iap_purchased = 2131165330;
			
			// 0x7f070093: ProductListAdapter literal: product downloading
			public const int iap_downloading = 2131165331;
			
			// 0x7f070094: DashboardActivity literal: location icon, not configured
			public const int location_not_configured = 2131165332;
			
			// 0x7f070095: DashboardActivity literal: location icon, configured
			public const int location_configured = 2131165333;
			
			// 0x7f070099: davla literal: help image of the dashboard header row
			public const int dashboard_help_icon = 2131165337;
			
			// 0x7f07009a: DiagnosticsListAdapter literal: permanent trouble code
			public const int dtc_status_permanent = 2131165338;
			
			// 0x7f0700a0: DashboardActivity literal: menu button
			public const int menu_button = 2131165344;
			
			// 0x7f0700cf: ReadinessListFragment literal: not available, incomplete, standard with warning
			public const int readiness_warning = 2131165391;
			
			// 0x7f0700dc: davla literal: copy/link button of a cloud dashboard
			public const int dashboard_cloud_icon = 2131165404;
			
			// 0x7f0700dd: DiagnosticsListAdapter literal: current trouble code
			public const int dtc_status_current = 2131165405;
			
			// 0x7f0700e1: DiagnosticsListAdapter literal: pending trouble code
			public const int dtc_status_pending = 2131165409;
			
			// 0x7f0700e4: ReadinessListFragment literal: not ready, MIL on, codes stored
			public const int readiness_not_ready = 2131165412;
			
			// 0x7f0700e5: ReadinessListFragment literal: ready, MIL off, no codes
			public const int readiness_ready = 2131165413;
			
			// 0x7f0700ed: DiagnosticsListAdapter literal: other trouble code
			public const int dtc_status_other = 2131165421;
			
			// 0x7f0700f5: ProductListAdapter literal: product available to buy
			public const int iap_available = 2131165429;
			
			// 0x7f070100: MapPane: car position marker
			public const int arrow_shffle_marker = 2131165440;
			
			// 0x7f070101: MainActivity: vehicle button
			public const int car_icon = 2131165441;
			
			// 0x7f070102: MainActivity: connect button, not connected
			public const int ic_connect = 2131165442;
			
			// 0x7f070103: MainActivity: connect button, connecting
			public const int ic_connecting = 2131165443;
			
			// 0x7f070104: MainActivity: connect button, connected
			public const int ic_disconnect = 2131165444;
			
			// 0x7f070105: GraphItemRow: item with data
			public const int ic_has_data = 2131165445;
			
			// 0x7f070106: GraphItemRow: item without data
			public const int ic_no_data = 2131165446;
			
			// 0x7f070107: ResultListAdapter: test not supported
			public const int na = 2131165447;
			
			// 0x7f070108: TroubleCodesFragment: no trouble codes
			public const int noun_checkmark = 2131165448;
			
			// 0x7f070109: ResultListAdapter: test passed
			public const int ok = 2131165449;
			
			// 0x7f07010a: PageIndicatorListener: pager dot of the current page
			public const int page_selected = 2131165450;
			
			// 0x7f07010b: PageIndicatorListener, MainActivity: pager dot of another page
			public const int page_unselected = 2131165451;
			
			// 0x7f07010c: MainActivity: connection progress (animation)
			public const int progress = 2131165452;
			
			// 0x7f07010d: MainActivity: connection progress, connected
			public const int progress_static = 2131165453;
			
			// 0x7f07010e: MainActivity: help button
			public const int save_log_icon3 = 2131165454;
			
			// 0x7f07010f: IAPProductDetailsActivity: buy button, actionable
			public const int touchscan_accent_button = 2131165455;
			
			// 0x7f070110: IAPProductDetailsActivity: buy button, informational
			public const int touchscan_primary_button = 2131165456;
			
			// 0x7f070111: ResultListAdapter: test failed
			public const int warning = 2131165457;
		}
		
		public partial class Id {
			
			// 0x7f080456: GraphItemRow (Layout.GraphItemView): CheckBox, item logged
			public const int checkBoxLogPID = 2131231830;
			
			// 0x7f080457: TroubleCodesFragment (Layout.TroubleCodeMoreInformation): TextView, code details
			public const int comment = 2131231831;
			
			// 0x7f080458: UserDefinedPidEditorActivity (Layout.UserDefinedPidEditor): EditText, command
			public const int Pid_Command = 2131231832;
			
			// 0x7f080459: UserDefinedPidEditorActivity (Layout.UserDefinedPidEditor): Spinner, display strategy
			public const int Pid_DisplayStrategy = 2131231833;
			
			// 0x7f08045a: UserDefinedPidEditorActivity (Layout.UserDefinedPidEditor): EditText, format
			public const int Pid_FormattingString = 2131231834;
			
			// 0x7f08045b: UserDefinedPidEditorActivity (Layout.UserDefinedPidEditor): EditText, request text (primary)
			public const int Pid_NumBytesToCombine = 2131231835;
			
			// 0x7f08045c: UserDefinedPidEditorActivity (Layout.UserDefinedPidEditor): EditText, request text (secondary)
			public const int Pid_Offset = 2131231836;
			
			// 0x7f08045d: UserDefinedPidEditorActivity (Layout.UserDefinedPidEditor): EditText, readable name
			public const int Pid_ShortName = 2131231837;
			
			// 0x7f08045e: TroubleCodesFragment (Layout.TroubleCodes): RelativeLayout around the code list
			public const int sectionsContainer = 2131231838;
			
			// 0x7f08045f: TripStatsFragment (Layout.TripStatsFragment): LinearLayout, container
			public const int statisticsFragmentLayout = 2131231839;
			
			// 0x7f080460: ResultListAdapter (Layout.TestResultRow): TextView, indicator / sequence
			public const int TidIndicatorTextView = 2131231840;
			
			// 0x7f080461: ResultListAdapter (Layout.TestResultRow): TextView, MS value
			public const int TidMSValueTextView = 2131231841;
			
			// 0x7f080462: ResultListAdapter (Layout.TestResultRow): TextView, status
			public const int TidStatusTextView = 2131231842;
			
			// 0x7f080463: VehicleEditorActivity (Layout.VehicleEditor): Spinner, aspiration
			public const int txt_Spinner_ForcedInduction = 2131231843;
			
			// 0x7f080464: VehicleEditorActivity (Layout.VehicleEditor): LinearLayout, hidden while loading
			public const int ui_Lbl_Vehicle_Year = 2131231844;
		}
		
		public partial class Layout {
			
			// 0x7f0b0101: LogsActivity: the Logs tab host
			public const int Logs = 2131427585;
		}
		
		public partial class String {
			
			// 0x7f0f0400: SGaugeRangeView: range caption, one placeholder for its number
			public const int range_format = 2131690496;
		}
		
		public partial class Xml {
			
			// 0x7f120000: SettingsAboutPreferencesFragment
			public const int preferences_about_screen = 2131886080;
			
			// 0x7f120001: SettingsAdvancedPreferencesFragment
			public const int SettingsAdvancedPreferences = 2131886081;
			
			// 0x7f120002: CommunicationsPreferencesFragment literal
			public const int SettingsCommunicationsPreferences = 2131886082;
			
			// 0x7f120003: MainActivity: USB_DEVICE_ATTACHED meta-data (@xml/device_filter)
			public const int device_filter = 2131886083;
			
			// 0x7f120005: SettingsGeneralPreferencesFragment literal
			public const int SettingsGeneralPreferences = 2131886085;
			
			// 0x7f120007: SettingsLoggingPreferencesFragment literal
			public const int SettingsLoggingPreferences = 2131886087;
			
			// 0x7f120009: SettingsPreferencesFragment literal
			public const int SettingsPreferences = 2131886089;
			
			// 0x7f12000a: SettingsRootPreferencesFragment literal
			public const int SettingsRootPreferences = 2131886090;
		}
	}
}
