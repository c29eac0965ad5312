#pragma warning disable 1591

namespace WelmeBex.Mobile.Applications {
	
	
	/// <summary>
	/// Auto-generated class that maps resource identifiers into C# code
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		public partial class Id {
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public partial class Integer {
			
			public const int abc_config_activityDefaultDur = 2131296256;
			
			public const int abc_config_activityShortDur = 2131296257;
			
			public const int app_bar_elevation_anim_duration = 2131296258;
			
			public const int bottom_sheet_slide_duration = 2131296259;
			
			public const int cancel_button_image_alpha = 2131296260;
			
			public const int config_tooltipAnimTime = 2131296261;
			
			public const int design_snackbar_text_max_lines = 2131296262;
			
			public const int design_tab_indicator_anim_duration_ms = 2131296263;
			
			public const int google_play_services_version = 2131296264;
			
			public const int hide_password_duration = 2131296265;
			
			public const int material_motion_duration_long_1 = 2131296266;
			
			public const int material_motion_duration_long_2 = 2131296267;
			
			public const int material_motion_duration_medium_1 = 2131296268;
			
			public const int material_motion_duration_medium_2 = 2131296269;
			
			public const int material_motion_duration_short_1 = 2131296270;
			
			public const int material_motion_duration_short_2 = 2131296271;
			
			public const int material_motion_path = 2131296272;
			
			public const int mtrl_badge_max_character_count = 2131296273;
			
			public const int mtrl_btn_anim_delay_ms = 2131296274;
			
			public const int mtrl_btn_anim_duration_ms = 2131296275;
			
			public const int mtrl_calendar_header_orientation = 2131296276;
			
			public const int mtrl_calendar_selection_text_lines = 2131296277;
			
			public const int mtrl_calendar_year_selector_span = 2131296278;
			
			public const int mtrl_card_anim_delay_ms = 2131296279;
			
			public const int mtrl_card_anim_duration_ms = 2131296280;
			
			public const int mtrl_chip_anim_duration = 2131296281;
			
			public const int mtrl_tab_indicator_anim_duration_ms = 2131296282;
			
			public const int show_password_duration = 2131296283;
			
			public const int status_bar_notification_info_maxnum = 2131296284;

			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public partial class Interpolator {
			
			public const int btn_checkbox_checked_mtrl_animation_interpolator_0 = 2131361792;
			
			public const int btn_checkbox_checked_mtrl_animation_interpolator_1 = 2131361793;
			
			public const int btn_checkbox_unchecked_mtrl_animation_interpolator_0 = 2131361794;
			
			public const int btn_checkbox_unchecked_mtrl_animation_interpolator_1 = 2131361795;
			
			public const int btn_radio_to_off_mtrl_animation_interpolator_0 = 2131361796;
			
			public const int btn_radio_to_on_mtrl_animation_interpolator_0 = 2131361797;
			
			public const int fast_out_slow_in = 2131361798;
			
			public const int mtrl_fast_out_linear_in = 2131361799;
			
			public const int mtrl_fast_out_slow_in = 2131361800;
			
			public const int mtrl_linear = 2131361801;
			
			public const int mtrl_linear_out_slow_in = 2131361802;

			static Interpolator() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Interpolator() {
			}
		}
		
		public partial class Layout {
			
			public const int abc_action_bar_title_item = 2131427328;
			
			public const int abc_action_bar_up_container = 2131427329;
			
			public const int abc_action_menu_item_layout = 2131427330;
			
			public const int abc_action_menu_layout = 2131427331;
			
			public const int abc_action_mode_bar = 2131427332;
			
			public const int abc_action_mode_close_item_material = 2131427333;
			
			public const int abc_activity_chooser_view = 2131427334;
			
			public const int abc_activity_chooser_view_list_item = 2131427335;
			
			public const int abc_alert_dialog_button_bar_material = 2131427336;
			
			public const int abc_alert_dialog_material = 2131427337;
			
			public const int abc_alert_dialog_title_material = 2131427338;
			
			public const int abc_cascading_menu_item_layout = 2131427339;
			
			public const int abc_dialog_title_material = 2131427340;
			
			public const int abc_expanded_menu_layout = 2131427341;
			
			public const int abc_list_menu_item_checkbox = 2131427342;
			
			public const int abc_list_menu_item_icon = 2131427343;
			
			public const int abc_list_menu_item_layout = 2131427344;
			
			public const int abc_list_menu_item_radio = 2131427345;
			
			public const int abc_popup_menu_header_item_layout = 2131427346;
			
			public const int abc_popup_menu_item_layout = 2131427347;
			
			public const int abc_screen_content_include = 2131427348;
			
			public const int abc_screen_simple = 2131427349;
			
			public const int abc_screen_simple_overlay_action_mode = 2131427350;
			
			public const int abc_screen_toolbar = 2131427351;
			
			public const int abc_search_dropdown_item_icons_2line = 2131427352;
			
			public const int abc_search_view = 2131427353;
			
			public const int abc_select_dialog_material = 2131427354;
			
			public const int abc_tooltip = 2131427355;
			
			public const int AdvancedPreferenceEditor = 2131427356;
			
			public const int AlertDialogView = 2131427357;
			
			public const int AlertDialogViewWithCheckbox = 2131427358;
			
			public const int browser_actions_context_menu_page = 2131427359;
			
			public const int browser_actions_context_menu_row = 2131427360;
			
			public const int ColorPickerRow = 2131427361;
			
			public const int custom_dialog = 2131427362;
			
			public const int Dashboard = 2131427363;
			
			public const int DashboardHeaderRow = 2131427364;
			
			public const int DashboardLayout = 2131427365;
			
			public const int DashboardSelectorHeaderRow = 2131427366;
			
			public const int DashboardSelectorRow = 2131427367;
			
			public const int DataLogs = 2131427368;
			
			public const int DeltaSpeedMainView = 2131427369;
			
			public const int design_bottom_navigation_item = 2131427370;
			
			public const int design_bottom_sheet_dialog = 2131427371;
			
			public const int design_layout_snackbar = 2131427372;
			
			public const int design_layout_snackbar_include = 2131427373;
			
			public const int design_layout_tab_icon = 2131427374;
			
			public const int design_layout_tab_text = 2131427375;
			
			public const int design_menu_item_action_area = 2131427376;
			
			public const int design_navigation_item = 2131427377;
			
			public const int design_navigation_item_header = 2131427378;
			
			public const int design_navigation_item_separator = 2131427379;
			
			public const int design_navigation_item_subheader = 2131427380;
			
			public const int design_navigation_menu = 2131427381;
			
			public const int design_navigation_menu_item = 2131427382;
			
			public const int design_text_input_end_icon = 2131427383;
			
			public const int design_text_input_start_icon = 2131427384;
			
			public const int DiagnosticReport = 2131427385;
			
			public const int DiagnosticReportRow = 2131427386;
			
			public const int Diagnostics = 2131427387;
			
			public const int dialog_color_picker = 2131427388;
			
			public const int DropboxLinkAccount = 2131427389;
			
			public const int DropboxSettings = 2131427390;
			
			public const int DTCRow = 2131427391;
			
			public const int EditableActiveVehicleRow = 2131427392;
			
			public const int EditableListViewLayout = 2131427393;
			
			public const int EditTextWithHelp = 2131427394;
			
			public const int EmptyLinearLayout = 2131427395;
			
			public const int EnhancedNetworkSelector = 2131427396;
			
			public const int EnhancedNetworkSelectorRow = 2131427397;
			
			public const int expand_button = 2131427398;
			
			public const int FreezeFrame = 2131427399;
			
			public const int GaugeEditor = 2131427400;
			
			public const int GaugeLocationEditor = 2131427401;
			
			public const int GaugeTemplateRow = 2131427402;
			
			public const int GraphController = 2131427403;
			
			public const int GraphItemView = 2131427404;
			
			public const int GraphSettingsEditor = 2131427405;
			
			public const int Help = 2131427406;
			
			public const int HelpRow = 2131427407;
			
			public const int HtmlViewer = 2131427408;
			
			public const int IAPCategorySpacerRow = 2131427409;
			
			public const int IAPCategorySupportedVehicleRow = 2131427410;
			
			public const int IAPCategoryView = 2131427411;
			
			public const int IAPHelpRow = 2131427412;
			
			public const int IAPProductDetails = 2131427413;
			
			public const int IAPProductRow = 2131427414;
			
			public const int image_frame = 2131427415;
			
			public const int Information = 2131427416;
			
			public const int InterfaceInitializationPreferenceEditor = 2131427417;
			
			public const int ListViewHeaderRow = 2131427418;
			
			public const int LocationDisclosureViewer = 2131427419;
			
			public const int LoggableItemGroupSelectionRow = 2131427420;
			
			public const int LoggableItemHeaderRow = 2131427421;
			
			public const int LoggableItemItemSelectionRow = 2131427422;
			
			public const int LoggableItemItemSingleSelectionRow = 2131427423;
			
			public const int LoggableItemSelection = 2131427424;
			
			public const int LoggableItemSelectionWithSearch = 2131427425;
			
			public const int LoggingSetup = 2131427426;
			
			public const int LoggingSetupRow = 2131427427;
			
			public const int Main = 2131427428;
			
			public const int MainPageFragment = 2131427429;
			
			public const int ManuallyAddVehicle = 2131427430;
			
			public const int Maps = 2131427431;
			
			public const int MapsCarLocationInfoWindow = 2131427432;
			
			public const int MapsV2 = 2131427433;
			
			public const int material_chip_input_combo = 2131427434;
			
			public const int material_clockface_textview = 2131427439;
			
			public const int material_clockface_view = 2131427440;
			
			public const int material_clock_display = 2131427435;
			
			public const int material_clock_display_divider = 2131427436;
			
			public const int material_clock_period_toggle = 2131427437;
			
			public const int material_clock_period_toggle_land = 2131427438;
			
			public const int material_radial_view_group = 2131427441;
			
			public const int material_textinput_timepicker = 2131427442;
			
			public const int material_timepicker = 2131427445;
			
			public const int material_timepicker_dialog = 2131427446;
			
			public const int material_timepicker_textinput_display = 2131427447;
			
			public const int material_time_chip = 2131427443;
			
			public const int material_time_input = 2131427444;
			
			public const int MessageLog = 2131427448;
			
			public const int MessageLogRow = 2131427449;
			
			public const int Monitors = 2131427450;
			
			public const int MonitorTestReadyRow = 2131427451;
			
			public const int MonitorTestRow = 2131427452;
			
			public const int MonitorTests = 2131427453;
			
			public const int mtrl_alert_dialog = 2131427454;
			
			public const int mtrl_alert_dialog_actions = 2131427455;
			
			public const int mtrl_alert_dialog_title = 2131427456;
			
			public const int mtrl_alert_select_dialog_item = 2131427457;
			
			public const int mtrl_alert_select_dialog_multichoice = 2131427458;
			
			public const int mtrl_alert_select_dialog_singlechoice = 2131427459;
			
			public const int mtrl_calendar_day = 2131427460;
			
			public const int mtrl_calendar_days_of_week = 2131427462;
			
			public const int mtrl_calendar_day_of_week = 2131427461;
			
			public const int mtrl_calendar_horizontal = 2131427463;
			
			public const int mtrl_calendar_month = 2131427464;
			
			public const int mtrl_calendar_months = 2131427467;
			
			public const int mtrl_calendar_month_labeled = 2131427465;
			
			public const int mtrl_calendar_month_navigation = 2131427466;
			
			public const int mtrl_calendar_vertical = 2131427468;
			
			public const int mtrl_calendar_year = 2131427469;
			
			public const int mtrl_layout_snackbar = 2131427470;
			
			public const int mtrl_layout_snackbar_include = 2131427471;
			
			public const int mtrl_navigation_rail_item = 2131427472;
			
			public const int mtrl_picker_actions = 2131427473;
			
			public const int mtrl_picker_dialog = 2131427474;
			
			public const int mtrl_picker_fullscreen = 2131427475;
			
			public const int mtrl_picker_header_dialog = 2131427476;
			
			public const int mtrl_picker_header_fullscreen = 2131427477;
			
			public const int mtrl_picker_header_selection_text = 2131427478;
			
			public const int mtrl_picker_header_title_text = 2131427479;
			
			public const int mtrl_picker_header_toggle = 2131427480;
			
			public const int mtrl_picker_text_input_date = 2131427481;
			
			public const int mtrl_picker_text_input_date_range = 2131427482;
			
			public const int NameCheckboxRow = 2131427483;
			
			public const int NameRow = 2131427484;
			
			public const int NameValueDeleteRow = 2131427485;
			
			public const int NameValueRow = 2131427486;
			
			public const int NameValueRowTopBottom = 2131427487;
			
			public const int NameValueUnitsEditRow = 2131427488;
			
			public const int NavigationFragment = 2131427489;
			
			public const int NavigationFragmentTab = 2131427490;
			
			public const int notification_action = 2131427491;
			
			public const int notification_action_tombstone = 2131427492;
			
			public const int notification_media_action = 2131427493;
			
			public const int notification_media_cancel_action = 2131427494;
			
			public const int notification_template_big_media = 2131427495;
			
			public const int notification_template_big_media_custom = 2131427496;
			
			public const int notification_template_big_media_narrow = 2131427497;
			
			public const int notification_template_big_media_narrow_custom = 2131427498;
			
			public const int notification_template_custom_big = 2131427499;
			
			public const int notification_template_icon_group = 2131427500;
			
			public const int notification_template_lines_media = 2131427501;
			
			public const int notification_template_media = 2131427502;
			
			public const int notification_template_media_custom = 2131427503;
			
			public const int notification_template_part_chronometer = 2131427504;
			
			public const int notification_template_part_time = 2131427505;
			
			public const int OnBoardTests = 2131427506;
			
			public const int OxygenSensors = 2131427507;
			
			public const int Performance = 2131427508;
			
			public const int PIDGrid = 2131427509;
			
			public const int PIDResponseRow = 2131427510;
			
			public const int PIDStatisticsRow = 2131427511;
			
			public const int PossibleVehicleSelector = 2131427512;
			
			public const int PossibleVehicleSelectorRow = 2131427513;
			
			public const int PowerSave = 2131427514;
			
			public const int preference = 2131427515;
			
			public const int PreferencesDivider = 2131427531;
			
			public const int preference_category = 2131427516;
			
			public const int preference_category_material = 2131427517;
			
			public const int preference_dialog_edittext = 2131427518;
			
			public const int preference_dropdown = 2131427519;
			
			public const int preference_dropdown_material = 2131427520;
			
			public const int preference_information = 2131427521;
			
			public const int preference_information_material = 2131427522;
			
			public const int preference_list_fragment = 2131427523;
			
			public const int preference_material = 2131427524;
			
			public const int preference_recyclerview = 2131427525;
			
			public const int preference_widget_checkbox = 2131427526;
			
			public const int preference_widget_seekbar = 2131427527;
			
			public const int preference_widget_seekbar_material = 2131427528;
			
			public const int preference_widget_switch = 2131427529;
			
			public const int preference_widget_switch_compat = 2131427530;
			
			public const int ProgressDialogHorizontal = 2131427532;
			
			public const int ProgressDialogSpinner = 2131427533;
			
			public const int PushButtonGaugeEditor = 2131427534;
			
			public const int QuarterMileMainView = 2131427535;
			
			public const int QuarterMileResults = 2131427536;
			
			public const int select_dialog_item_material = 2131427537;
			
			public const int select_dialog_multichoice_material = 2131427538;
			
			public const int select_dialog_singlechoice_material = 2131427539;
			
			public const int SGaugeArcDesigner = 2131427540;
			
			public const int SGaugeArcDesignerFrameView = 2131427541;
			
			public const int SGaugeCompassDesigner = 2131427542;
			
			public const int SGaugeCompassDesignerFrameView = 2131427543;
			
			public const int SGaugeCompassDesignerRoseView = 2131427544;
			
			public const int SGaugeDesignerFrameView = 2131427545;
			
			public const int SGaugeDigitalDesigner = 2131427546;
			
			public const int SGaugeGraphDesigner = 2131427547;
			
			public const int SGaugeGraphDesignerAxisView = 2131427548;
			
			public const int SGaugePushButtonDesigner = 2131427549;
			
			public const int SGaugeRadialDesigner = 2131427550;
			
			public const int SGaugeRadialDesignerAxisView = 2131427551;
			
			public const int SGaugeRadialDesignerFrameView = 2131427552;
			
			public const int SGaugeRadialDesignerNeedleView = 2131427553;
			
			public const int SGaugeRadialDesignerRangeView = 2131427554;
			
			public const int SGaugeRangeView = 2131427555;
			
			public const int SliderRow = 2131427556;
			
			public const int support_simple_spinner_dropdown_item = 2131427557;
			
			public const int TestResultRow = 2131427568;
			
			public const int test_action_chip = 2131427558;
			
			public const int test_chip_zero_corner_radius = 2131427559;
			
			public const int test_design_checkbox = 2131427560;
			
			public const int test_design_radiobutton = 2131427561;
			
			public const int test_navigation_bar_item_layout = 2131427562;
			
			public const int test_reflow_chipgroup = 2131427563;
			
			public const int test_toolbar = 2131427564;
			
			public const int test_toolbar_custom_background = 2131427565;
			
			public const int test_toolbar_elevation = 2131427566;
			
			public const int test_toolbar_surface = 2131427567;
			
			public const int TextCheckBoxDialog = 2131427574;
			
			public const int text_view_without_line_height = 2131427573;
			
			public const int text_view_with_line_height_from_appearance = 2131427569;
			
			public const int text_view_with_line_height_from_layout = 2131427570;
			
			public const int text_view_with_line_height_from_style = 2131427571;
			
			public const int text_view_with_theme_line_height = 2131427572;
			
			public const int TripMeterHeader = 2131427575;
			
			public const int Trips = 2131427576;
			
			public const int TripStatsFragment = 2131427577;
			
			public const int TroubleCodeMoreInformation = 2131427578;
			
			public const int TroubleCodes = 2131427579;
			
			public const int UnitConfigurationRow = 2131427580;
			
			public const int UserDefinedPidEditor = 2131427581;
			
			public const int UserDefinedPids = 2131427582;
			
			public const int VehicleEditor = 2131427583;
			
			public const int VehicleInformation = 2131427584;

			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public partial class Menu {
			
			public const int ActiveVehicleDashboardMenu = 2131492864;
			
			public const int DashboardMenu = 2131492865;
			
			public const int DiagnosticReportMenu = 2131492866;
			
			public const int FreezeFrameMenu = 2131492867;
			
			public const int GaugeDesignerMenu = 2131492868;
			
			public const int GraphingControllerMenu = 2131492869;
			
			public const int LogFilesMenu = 2131492870;
			
			public const int LoggableItemExpandedSelectionMenu = 2131492871;
			
			public const int LoggableItemSelectionMenu = 2131492872;
			
			public const int MainOptionsMenu = 2131492873;
			
			public const int MapsMenu = 2131492874;
			
			public const int MessageLogMenu = 2131492875;
			
			public const int MonitorTestsMenu = 2131492876;
			
			public const int OnBoardTestsMenu = 2131492877;
			
			public const int OxygenSensorsMenu = 2131492878;
			
			public const int PerVehicleDashboardMenu = 2131492879;
			
			public const int PIDGridMenu = 2131492880;
			
			public const int QuarterMileResultsMenu = 2131492881;
			
			public const int SettingsMenu = 2131492882;
			
			public const int TripStatsMenu = 2131492883;
			
			public const int TroubleCodesMenu = 2131492884;
			
			public const int UnitConfigurationMenu = 2131492885;
			
			public const int UserDefinedPidEditorMenu = 2131492886;
			
			public const int UserDefinedPidsMenu = 2131492887;
			
			public const int VehicleEditorMenu = 2131492888;
			
			public const int VehicleInformationMenu = 2131492889;

			static Menu() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu() {
			}
		}
		
		public partial class Mipmap {
			
			public const int Icon = 2131558400;

			static Mipmap() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap() {
			}
		}
		
		public partial class Plurals {
			
			public const int mtrl_badge_content_description = 2131623936;

			static Plurals() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Plurals() {
			}
		}
	}
}
#pragma warning restore 1591
