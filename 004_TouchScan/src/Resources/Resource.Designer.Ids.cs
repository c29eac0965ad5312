#pragma warning disable 1591

namespace WelmeBex.Mobile.Applications {
	
	
	public partial class Resource {
		
		public partial class Id {
			
			/// <summary>
			/// accelerate holds 2131231345, which is exactly one more than
			/// VehicleInformation_ProgressBar (2131231344) near the end of the listing. Names that
			/// start with a capital fill the numbers up to that point, and lower-case names
			/// continue from here. This is because every capital letter has a lower character code
			/// than every lower-case letter.
			/// </summary>
			public const int accelerate = 2131231345;
			
			/// <summary>
			/// Because the member is const, a use such as
			/// Resource.Id.accessibility_action_clickable_span compiles to the literal 2131231346
			/// inside the using code. If a build of this class gave it a different number, code
			/// compiled separately against 2131231346 would keep that old value until it is
			/// recompiled.
			/// </summary>
			public const int accessibility_action_clickable_span = 2131231346;
			
			/// <summary>
			/// The 32 accessibility_custom_action constants, with suffixes 0 to 31, take the
			/// consecutive values 2131231347 to 2131231378. They are numbered in text order of
			/// their suffixes, not numeric order, and _0 starts the run at 2131231347.
			/// </summary>
			public const int accessibility_custom_action_0 = 2131231347;
			
			public const int accessibility_custom_action_1 = 2131231348;
			
			/// <summary>
			/// _10 follows _1 directly, 2131231348 then 2131231349, because the digits are compared
			/// as characters. So adding an index to the _0 value does not reach the matching name:
			/// 2131231347 + 2 gives 2131231349, which is _10, not _2.
			/// </summary>
			public const int accessibility_custom_action_10 = 2131231349;
			
			public const int accessibility_custom_action_11 = 2131231350;
			
			public const int accessibility_custom_action_12 = 2131231351;
			
			public const int accessibility_custom_action_13 = 2131231352;
			
			public const int accessibility_custom_action_14 = 2131231353;
			
			public const int accessibility_custom_action_15 = 2131231354;
			
			public const int accessibility_custom_action_16 = 2131231355;
			
			public const int accessibility_custom_action_17 = 2131231356;
			
			public const int accessibility_custom_action_18 = 2131231357;
			
			public const int accessibility_custom_action_19 = 2131231358;
			
			/// <summary>
			/// _2 is 2131231359 and comes only after _10 through _19 (2131231349 to 2131231358).
			/// For these names, declaration order and numeric order agree, because they differ only
			/// in digits, and digits compare the same whether or not case is ignored.
			/// </summary>
			public const int accessibility_custom_action_2 = 2131231359;
			
			public const int accessibility_custom_action_20 = 2131231360;
			
			public const int accessibility_custom_action_21 = 2131231361;
			
			public const int accessibility_custom_action_22 = 2131231362;
			
			public const int accessibility_custom_action_23 = 2131231363;
			
			public const int accessibility_custom_action_24 = 2131231364;
			
			public const int accessibility_custom_action_25 = 2131231365;
			
			public const int accessibility_custom_action_26 = 2131231366;
			
			public const int accessibility_custom_action_27 = 2131231367;
			
			public const int accessibility_custom_action_28 = 2131231368;
			
			public const int accessibility_custom_action_29 = 2131231369;
			
			public const int accessibility_custom_action_3 = 2131231370;
			
			/// <summary>
			/// _30 (2131231371) and _31 (2131231372) fall between _3 (2131231370) and _4
			/// (2131231373), following the same text ordering of suffixes as _1 and _10.
			/// </summary>
			public const int accessibility_custom_action_30 = 2131231371;
			
			public const int accessibility_custom_action_31 = 2131231372;
			
			public const int accessibility_custom_action_4 = 2131231373;
			
			public const int accessibility_custom_action_5 = 2131231374;
			
			public const int accessibility_custom_action_6 = 2131231375;
			
			public const int accessibility_custom_action_7 = 2131231376;
			
			public const int accessibility_custom_action_8 = 2131231377;
			
			/// <summary>
			/// _9 closes the run at 2131231378, which is 31 above _0. action0 on the next line
			/// continues at 2131231379, because "acc" sorts before "act".
			/// </summary>
			public const int accessibility_custom_action_9 = 2131231378;
			
			public const int action0 = 2131231379;
			
			public const int actionDown = 2131231380;
			
			public const int actionDownUp = 2131231381;
			
			/// <summary>
			/// actions is declared between actionDownUp and actionUp, but its value 2131231400
			/// comes after the whole action_ run. In character-code order, 'D' (0x44), 'U' (0x55)
			/// and '_' (0x5F) all sort below 's' (0x73), while the declarations ignore case.
			/// Reading the members top to bottom therefore does not give ascending values.
			/// </summary>
			public const int actions = 2131231400;
			
			public const int actionUp = 2131231382;
			
			/// <summary>
			/// action_bar starts a run of underscore names, from 2131231383 up to action_text at
			/// 2131231399. This run sits above actionDown (2131231380), actionDownUp (2131231381)
			/// and actionUp (2131231382), because '_' has a higher code than 'D' and 'U'.
			/// </summary>
			public const int action_bar = 2131231383;
			
			public const int action_bar_activity_content = 2131231384;
			
			public const int action_bar_container = 2131231385;
			
			public const int action_bar_root = 2131231386;
			
			public const int action_bar_spinner = 2131231387;
			
			public const int action_bar_subtitle = 2131231388;
			
			public const int action_bar_title = 2131231389;
			
			public const int action_container = 2131231390;
			
			public const int action_context_bar = 2131231391;
			
			public const int action_divider = 2131231392;
			
			public const int action_image = 2131231393;
			
			public const int action_menu_divider = 2131231394;
			
			public const int action_menu_presenter = 2131231395;
			
			public const int action_mode_bar = 2131231396;
			
			public const int action_mode_bar_stub = 2131231397;
			
			public const int action_mode_close_button = 2131231398;
			
			public const int action_text = 2131231399;
			
			/// <summary>
			/// This is 2131230721, one above ALT (2131230720), which is declared further down. In
			/// character-code order "ALT" comes before "Active", because 'L' (0x4C) is lower than
			/// 'c' (0x63).
			/// </summary>
			public const int ActiveVehicleDashboardMenuMenu_AddEmptyDashboard = 2131230721;
			
			public const int ActiveVehicleDashboardMenuMenu_CopyAndLinkDashboards = 2131230722;
			
			public const int activity_chooser_view_content = 2131231401;
			
			/// <summary>
			/// The @ prefix makes add a verbatim identifier. add is only a contextual keyword, so
			/// the prefix is optional here. The member's real name, as seen from other code or
			/// through reflection, is add without the @.
			/// </summary>
			public const int @add = 2131231402;
			
			public const int adjust_height = 2131231403;
			
			public const int adjust_width = 2131231404;
			
			public const int AdvancedPreferenceEditor_EnableUnsupportedCommandsCheckBox = 2131230723;
			
			public const int AdvancedPreferenceEditor_RememberUnsupporteCommandsCheckBox = 2131230724;
			
			/// <summary>
			/// textView1 is declared after RememberUnsupporteCommandsCheckBox, but its value
			/// 2131230726 is one above UnsupportedCommandsList (2131230725), which is declared
			/// after it. By character code, lower-case 't' sorts after capital 'U', while the
			/// declarations ignore case.
			/// </summary>
			public const int AdvancedPreferenceEditor_textView1 = 2131230726;
			
			public const int AdvancedPreferenceEditor_UnsupportedCommandsList = 2131230725;
			
			public const int AlertDialogViewWithCheckbox_Text = 2131230727;
			
			/// <summary>
			/// The name has two underscores before CheckBox and must be written that way wherever
			/// it is referenced. Its value 2131230728 follows the _Text sibling at 2131230727,
			/// because 'T' (0x54) comes before '_' (0x5F).
			/// </summary>
			public const int AlertDialogViewWithCheckbox__CheckBox = 2131230728;
			
			/// <summary>
			/// AlertDialogView_Text sorts after both AlertDialogViewWithCheckbox entries
			/// (2131230727 and 2131230728), because 'W' (0x57) comes before '_'. That gives it
			/// 2131230729.
			/// </summary>
			public const int AlertDialogView_Text = 2131230729;
			
			public const int alertTitle = 2131231405;
			
			public const int aligned = 2131231406;
			
			public const int all = 2131231407;
			
			public const int allStates = 2131231408;
			
			/// <summary>
			/// ALT holds 2131230720, the lowest value here, even though it is declared after dozens
			/// of lower-case names. "ALT" is the smallest name in character-code order, since its
			/// second letter is a capital.
			/// </summary>
			public const int ALT = 2131230720;
			
			public const int always = 2131231409;
			
			public const int animateToEnd = 2131231410;
			
			public const int animateToStart = 2131231411;
			
			/// <summary>
			/// anticipate is 2131231413, one above antiClockwise (2131231412), which is declared
			/// after it. By character code, capital 'C' sorts below 'c'. Ignoring case, the
			/// declaration order compares "ci" with "cl" instead.
			/// </summary>
			public const int anticipate = 2131231413;
			
			public const int antiClockwise = 2131231412;
			
			public const int arc = 2131231414;
			
			public const int asConfigured = 2131231415;
			
			/// <summary>
			/// async is a contextual keyword, so the @ prefix is optional in most places. The
			/// member can be written as Resource.Id.async or Resource.Id.@async, and both refer to
			/// 2131231416.
			/// </summary>
			public const int @async = 2131231416;
			
			public const int auto = 2131231417;
			
			public const int autoComplete = 2131231418;
			
			public const int autoCompleteToEnd = 2131231419;
			
			public const int autoCompleteToStart = 2131231420;
			
			public const int barrier = 2131231421;
			
			public const int baseline = 2131231422;
			
			/// <summary>
			/// beginning is 2131231424, and beginOnFirstDraw, declared after it, is 2131231423. By
			/// character code, 'O' (0x4F) sorts below 'n' (0x6E).
			/// </summary>
			public const int beginning = 2131231424;
			
			public const int beginOnFirstDraw = 2131231423;
			
			public const int bestChoice = 2131231425;
			
			public const int blocking = 2131231426;
			
			public const int bottom = 2131231427;
			
			/// <summary>
			/// BOTTOM_END (2131230730) and BOTTOM_START (2131230731) sit between
			/// AlertDialogView_Text (2131230729) and CTRL (2131230732), far from bottom
			/// (2131231427). Names that look alike but use different letter case carry unrelated
			/// numbers.
			/// </summary>
			public const int BOTTOM_END = 2131230730;
			
			public const int BOTTOM_START = 2131230731;
			
			public const int bounce = 2131231428;
			
			public const int bounceBoth = 2131231429;
			
			public const int bounceEnd = 2131231430;
			
			public const int bounceStart = 2131231431;
			
			public const int browser_actions_header_text = 2131231432;
			
			/// <summary>
			/// browser_actions_menu_items is declared before _menu_item_icon, but its value
			/// 2131231435 comes after _item_icon (2131231433) and _item_text (2131231434). By
			/// character code, 's' sorts after '_'. Ignoring case, 'S' (0x53) sorts before '_',
			/// which puts the declaration first.
			/// </summary>
			public const int browser_actions_menu_items = 2131231435;
			
			public const int browser_actions_menu_item_icon = 2131231433;
			
			public const int browser_actions_menu_item_text = 2131231434;
			
			public const int browser_actions_menu_view = 2131231436;
			
			public const int buttonPanel = 2131231437;
			
			public const int cache_measures = 2131231438;
			
			public const int cancel_action = 2131231439;
			
			public const int cancel_button = 2131231440;
			
			public const int carryVelocity = 2131231441;
			
			public const int center = 2131231442;
			
			public const int center_horizontal = 2131231443;
			
			public const int center_vertical = 2131231444;
			
			public const int chain = 2131231445;
			
			public const int chains = 2131231446;
			
			public const int checkbox = 2131231447;
			
			/// <summary>
			/// checked is a reserved C# keyword, so the @ is required wherever this member is named
			/// in C#, as in Resource.Id.@checked. Its value 2131231448 lies between checkbox
			/// (2131231447) and chip (2131231449).
			/// </summary>
			public const int @checked = 2131231448;
			
			public const int chip = 2131231449;
			
			/// <summary>
			/// chip1 to chip3 are 2131231450 to 2131231452. They come directly after chip
			/// (2131231449) and before chip_group (2131231453), because digits sort below '_'.
			/// </summary>
			public const int chip1 = 2131231450;
			
			public const int chip2 = 2131231451;
			
			public const int chip3 = 2131231452;
			
			public const int chip_group = 2131231453;
			
			public const int chronometer = 2131231454;
			
			public const int circle_center = 2131231455;
			
			public const int clear_text = 2131231456;
			
			public const int clip_horizontal = 2131231457;
			
			public const int clip_vertical = 2131231458;
			
			public const int clockwise = 2131231459;
			
			public const int closest = 2131231460;
			
			public const int collapseActionView = 2131231461;
			
			public const int ColorPickerRow_ColorPanel = 2131230733;
			
			public const int ColorPickerRow_TitleLabel = 2131230734;
			
			public const int ColorPickerView_ColorText = 2131230735;
			
			public const int color_picker_view = 2131231462;
			
			public const int confirm_button = 2131231463;
			
			public const int constraint = 2131231464;
			
			public const int container = 2131231465;
			
			public const int content = 2131231466;
			
			public const int contentPanel = 2131231467;
			
			public const int contiguous = 2131231468;
			
			public const int continuousVelocity = 2131231469;
			
			public const int coordinator = 2131231470;
			
			public const int cos = 2131231471;
			
			public const int counterclockwise = 2131231472;
			
			/// <summary>
			/// Because these members are compile-time constants, they can be used as switch case
			/// labels, and such labels must be distinct. For example, CTRL (2131230732) and
			/// ColorPickerRow_ColorPanel (2131230733) differ by one and can share a switch.
			/// </summary>
			public const int CTRL = 2131230732;
			
			public const int currentState = 2131231473;
			
			public const int custom = 2131231474;
			
			public const int customPanel = 2131231475;
			
			public const int cut = 2131231476;
			
			public const int dark = 2131231477;
			
			/// <summary>
			/// Dashboard names start at 2131230739. The DTCRow trio (2131230736 to 2131230738) is
			/// declared about seventy lines further down, but its values come just before this one.
			/// By character code, capital 'T' sorts below lower-case 'a'.
			/// </summary>
			public const int DashboardHeaderRow_HeaderTextView = 2131230739;
			
			public const int DashboardHeaderRow_HelpImage = 2131230740;
			
			public const int DashboardLayout_Layout = 2131230741;
			
			public const int DashboardMenu_AddDashboard = 2131230742;
			
			public const int DashboardMenu_AddDisplay = 2131230743;
			
			public const int DashboardMenu_CalibrateDeviceSensors = 2131230744;
			
			public const int DashboardMenu_LoadDefaultDashboards = 2131230745;
			
			public const int DashboardMenu_RemoveDashboard = 2131230746;
			
			public const int DashboardMenu_ToggleHudMode = 2131230747;
			
			public const int DashboardSelectorHeader_SpaceLayout = 2131230748;
			
			public const int DashboardSelectorHeader_VehicleNameText = 2131230749;
			
			public const int DashboardSelectorRow_CopiedOrLinkedImageView = 2131230750;
			
			public const int DashboardSelectorRow_CopiedOrLinkedParentLayout = 2131230751;
			
			public const int DashboardSelectorRow_CopyButton = 2131230752;
			
			public const int DashboardSelectorRow_LinkButton = 2131230753;
			
			public const int DashboardSelectorRow_MainLayout = 2131230754;
			
			public const int DashboardSelectorRow_SpacerLayout = 2131230755;
			
			public const int DashboardSelectorRow_StatusTextView = 2131230756;
			
			/// <summary>
			/// Dashboard_Layout is 2131230757, after DashboardSelectorRow_StatusTextView
			/// (2131230756), because '_' sorts after every capital letter. The similar-looking
			/// DashboardLayout_Layout is a separate constant, 2131230741.
			/// </summary>
			public const int Dashboard_Layout = 2131230757;
			
			public const int DataLogs_ProgressBar = 2131230758;
			
			public const int DataLogs_TitleText = 2131230759;
			
			public const int date_picker_actions = 2131231478;
			
			public const int decelerate = 2131231479;
			
			public const int decelerateAndComplete = 2131231480;
			
			public const int decor_content_parent = 2131231481;
			
			public const int default_activity_button = 2131231482;
			
			public const int deltaRelative = 2131231483;
			
			public const int DeltaSpeedMainView_EditButton = 2131230760;
			
			public const int DeltaSpeedMainView_FastestTextLabel = 2131230761;
			
			public const int DeltaSpeedMainView_FastestValueLabel = 2131230762;
			
			public const int DeltaSpeedMainView_LastTextLabel = 2131230763;
			
			public const int DeltaSpeedMainView_LastValueLabel = 2131230764;
			
			public const int DeltaSpeedMainView_MainLayout = 2131230765;
			
			public const int DeltaSpeedMainView_QuarterMileButton = 2131230766;
			
			public const int DeltaSpeedMainView_StartButton = 2131230767;
			
			public const int DeltaSpeedMainView_StatusTextView = 2131230768;
			
			public const int DeltaSpeedMainView_TitleTextView = 2131230769;
			
			public const int dependency_ordering = 2131231484;
			
			public const int design_bottom_sheet = 2131231485;
			
			public const int design_menu_item_action_area = 2131231486;
			
			public const int design_menu_item_action_area_stub = 2131231487;
			
			public const int design_menu_item_text = 2131231488;
			
			public const int design_navigation_view = 2131231489;
			
			public const int DiagnosticReportMenu_LoadItem = 2131230770;
			
			public const int DiagnosticReportMenu_RefreshItem = 2131230771;
			
			public const int DiagnosticReportMenu_ShareItem = 2131230772;
			
			public const int DiagnosticReportMenu_StoreItem = 2131230773;
			
			public const int DiagnosticReportRow_NameText = 2131230774;
			
			public const int DiagnosticReportRow_StatusImage = 2131230775;
			
			public const int DiagnosticReportRow_StatusText = 2131230776;
			
			public const int dialog_button = 2131231490;
			
			public const int dimensions = 2131231491;
			
			public const int direct = 2131231492;
			
			public const int disableHome = 2131231493;
			
			public const int disableIntraAutoTransition = 2131231494;
			
			public const int disablePostScroll = 2131231495;
			
			public const int disableScroll = 2131231496;
			
			public const int disjoint = 2131231497;
			
			public const int dragAnticlockwise = 2131231498;
			
			public const int dragClockwise = 2131231499;
			
			public const int dragDown = 2131231500;
			
			public const int dragEnd = 2131231501;
			
			public const int dragLeft = 2131231502;
			
			public const int dragRight = 2131231503;
			
			public const int dragStart = 2131231504;
			
			public const int dragUp = 2131231505;
			
			/// <summary>
			/// This is declared before DTCRow_CodeText, but its value 2131230777 is 41 higher than
			/// that constant (2131230736). In character-code order, "DT" comes before "Dr".
			/// </summary>
			public const int DropboxLinkAccount_DescriptionText = 2131230777;
			
			public const int DropboxLinkAccount_LinkButton = 2131230778;
			
			public const int DropboxSettings_DescriptionText = 2131230779;
			
			public const int DropboxSettings_SyncCsvLogsCheckbox = 2131230780;
			
			public const int DropboxSettings_UnlinkButton = 2131230781;
			
			public const int dropdown_menu = 2131231506;
			
			public const int DTCRow_CodeText = 2131230736;
			
			public const int DTCRow_DescriptionText = 2131230737;
			
			public const int DTCRow_Image = 2131230738;
			
			public const int easeIn = 2131231507;
			
			public const int easeInOut = 2131231508;
			
			public const int easeOut = 2131231509;
			
			public const int east = 2131231510;
			
			public const int EditableActiveVehicleRow_CopyOrUnlinkButton = 2131230784;
			
			public const int EditableActiveVehicleRow_DeleteButton = 2131230785;
			
			public const int EditableActiveVehicleRow_MoveButton = 2131230786;
			
			/// <summary>
			/// EditableListView takes its place purely by spelling. It is 2131230787, right after
			/// EditableActiveVehicleRow_MoveButton (2131230786), because 'L' follows 'A'.
			/// </summary>
			public const int EditableListView = 2131230787;
			
			/// <summary>
			/// EditTextWithHelp_Entry is declared after the Editable entries but numbered
			/// 2131230782, two below EditableActiveVehicleRow_CopyOrUnlinkButton (2131230784). By
			/// character code, 'T' comes before 'a'.
			/// </summary>
			public const int EditTextWithHelp_Entry = 2131230782;
			
			public const int EditTextWithHelp_HelpImage = 2131230783;
			
			public const int edit_query = 2131231511;
			
			public const int elastic = 2131231512;
			
			public const int end = 2131231513;
			
			public const int endToStart = 2131231514;
			
			public const int end_padder = 2131231515;
			
			public const int EnhancedNetworkSelectorRow_ImageView = 2131230788;
			
			public const int EnhancedNetworkSelectorRow_MainLayout = 2131230789;
			
			public const int EnhancedNetworkSelectorRow_ModuleSummaryTextView = 2131230790;
			
			public const int EnhancedNetworkSelectorRow_ProtocolNameTextView = 2131230791;
			
			public const int EnhancedNetworkSelector_ListView = 2131230792;
			
			public const int EnhancedNetworkSelector_NoteLabel = 2131230793;
			
			public const int EnhancedNetworkSelector_VehicleBuildLabel = 2131230794;
			
			public const int enterAlways = 2131231516;
			
			public const int enterAlwaysCollapsed = 2131231517;
			
			public const int exitUntilCollapsed = 2131231518;
			
			/// <summary>
			/// expanded_menu (2131231520) is declared before expand_activities_button but numbered
			/// one above it (2131231519). By character code, 'e' follows '_'. Ignoring case, 'E'
			/// (0x45) comes before '_'.
			/// </summary>
			public const int expanded_menu = 2131231520;
			
			public const int expand_activities_button = 2131231519;
			
			public const int fade = 2131231521;
			
			public const int fill = 2131231522;
			
			/// <summary>
			/// filled is declared between fill and fill_horizontal, but its value is 2131231525,
			/// after fill_vertical (2131231524). fill itself is 2131231522, and fill_horizontal and
			/// fill_vertical take 2131231523 and 2131231524, because '_' sorts before 'e'.
			/// </summary>
			public const int filled = 2131231525;
			
			public const int fill_horizontal = 2131231523;
			
			public const int fill_vertical = 2131231524;
			
			public const int fitToContents = 2131231526;
			
			/// <summary>
			/// fixed is a reserved C# keyword, so the @ must be kept in every C# reference to this
			/// member. Its name is still fixed, and its value is 2131231527.
			/// </summary>
			public const int @fixed = 2131231527;
			
			public const int flip = 2131231528;
			
			public const int floating = 2131231529;
			
			public const int forever = 2131231530;
			
			public const int fragment_container_view_tag = 2131231531;
			
			public const int FreezeFrameMenu_RefreshItem = 2131230796;
			
			public const int FreezeFrame_ProgressBar = 2131230797;
			
			public const int frost = 2131231532;
			
			/// <summary>
			/// FUNCTION sits at 2131230795, between EnhancedNetworkSelector_VehicleBuildLabel
			/// (2131230794) and FreezeFrameMenu_RefreshItem (2131230796). By character code, "FU"
			/// comes before "Fr".
			/// </summary>
			public const int FUNCTION = 2131230795;
			
			public const int GaugeDesignerMenu_Cancel = 2131230798;
			
			public const int GaugeDesignerMenu_LoadTemplate = 2131230799;
			
			public const int GaugeDesignerMenu_SaveTemplate = 2131230800;
			
			public const int GaugeLocationEditor_HeightLabel = 2131230801;
			
			public const int GaugeLocationEditor_HeightText = 2131230802;
			
			public const int GaugeLocationEditor_IsSquareCheckbox = 2131230803;
			
			public const int GaugeLocationEditor_LeftLabel = 2131230804;
			
			public const int GaugeLocationEditor_LeftText = 2131230805;
			
			public const int GaugeLocationEditor_TopLabel = 2131230806;
			
			public const int GaugeLocationEditor_TopText = 2131230807;
			
			public const int GaugeLocationEditor_WidthLabel = 2131230808;
			
			public const int GaugeLocationEditor_WidthText = 2131230809;
			
			public const int GaugeTemplateRow_DeleteButton = 2131230810;
			
			public const int GaugeTemplateRow_GaugeContainer = 2131230811;
			
			public const int GaugeTemplateRow_NameText = 2131230812;
			
			public const int ghost_view = 2131231533;
			
			public const int ghost_view_holder = 2131231534;
			
			public const int gone = 2131231535;
			
			public const int graph = 2131231536;
			
			public const int GraphController_Layout = 2131230813;
			
			/// <summary>
			/// GraphingControllerMenu is declared before the GraphItemView and GraphSettingsEditor
			/// entries, but it takes 2131230829 to 2131230831, after all of them (2131230814 to
			/// 2131230828). This is because lower-case 'i' sorts after 'I' and 'S'.
			/// </summary>
			public const int GraphingControllerMenu_Configuration = 2131230829;
			
			public const int GraphingControllerMenu_Start = 2131230830;
			
			public const int GraphingControllerMenu_Stop = 2131230831;
			
			public const int GraphItemView_ColorSelector = 2131230814;
			
			public const int GraphItemView_EnabledCheckbox = 2131230815;
			
			public const int GraphItemView_ItemSelectorImageView = 2131230816;
			
			public const int GraphItemView_ItemSelectorLayout = 2131230817;
			
			public const int GraphItemView_ItemSelectorTextView = 2131230818;
			
			public const int GraphItemView_Name = 2131230819;
			
			public const int GraphItemView_SmoothingCheckbox = 2131230820;
			
			public const int GraphSettingsEditor_GraphItemLayout = 2131230821;
			
			public const int GraphSettingsEditor_LegendCheckbox = 2131230822;
			
			public const int GraphSettingsEditor_SamplingSelector = 2131230823;
			
			public const int GraphSettingsEditor_SamplingTextView = 2131230824;
			
			public const int GraphSettingsEditor_TimeWindow = 2131230825;
			
			public const int GraphSettingsEditor_XAxisLabelsCheckbox = 2131230826;
			
			public const int GraphSettingsEditor_YAxisLabelsCheckbox = 2131230827;
			
			public const int GraphSettingsEditor_YAxisPositionSelector = 2131230828;
			
			public const int graph_wrap = 2131231537;
			
			/// <summary>
			/// grouping (2131231539) and groups (2131231540) are declared before group_divider, yet
			/// group_divider is the lowest of the three at 2131231538.
			/// </summary>
			public const int grouping = 2131231539;
			
			public const int groups = 2131231540;
			
			public const int group_divider = 2131231538;
			
			public const int guideline = 2131231541;
			
			public const int header_title = 2131231542;
			
			public const int HelpRow_MainLayout = 2131230832;
			
			public const int HelpRow_TitleText = 2131230833;
			
			/// <summary>
			/// Help_MainLayout (2131230834) and HelpRow_MainLayout (2131230832) are separate
			/// constants, two apart. Every member is a plain int, so using one in place of the
			/// other still compiles and is caught only at run time.
			/// </summary>
			public const int Help_MainLayout = 2131230834;
			
			public const int hideable = 2131231543;
			
			public const int home = 2131231544;
			
			public const int homeAsUp = 2131231545;
			
			public const int honorRequest = 2131231546;
			
			public const int horizontal_only = 2131231547;
			
			public const int HtmlViewer_WebView = 2131230835;
			
			public const int hybrid = 2131231548;
			
			public const int IAPCategorySpacerRow_TitleText = 2131230836;
			
			public const int IAPCategorySupportedVehicleRow_MainLayout = 2131230837;
			
			public const int IAPCategorySupportedVehicleRow_SpacerLayout = 2131230838;
			
			public const int IAPCategorySupportedVehicleRow_SubMainLayout = 2131230839;
			
			public const int IAPCategorySupportedVehicleRow_SupportedVehicleText = 2131230840;
			
			public const int IAPCategorySupportedVehicleRow_TitleAndSubItemsLayout = 2131230841;
			
			public const int IAPCategorySupportedVehicleRow_TitleText = 2131230842;
			
			public const int IAPCategoryView_MainLayout = 2131230843;
			
			public const int IAPCategoryView_ProgressBar = 2131230844;
			
			public const int IAPHelpRow_MainLayout = 2131230845;
			
			public const int IAPHelpRow_TitleText = 2131230846;
			
			public const int IAPProductDetails_BuyButton = 2131230847;
			
			public const int IAPProductDetails_Description = 2131230848;
			
			public const int IAPProductDetails_TitleText = 2131230849;
			
			public const int IAPProductRow_ActionButton = 2131230850;
			
			public const int IAPProductRow_ButtonAndPriceLayout = 2131230851;
			
			public const int IAPProductRow_DownloadProgressBar = 2131230852;
			
			public const int IAPProductRow_DownloadStatusText = 2131230853;
			
			public const int IAPProductRow_MainLayout = 2131230854;
			
			public const int IAPProductRow_PriceText = 2131230855;
			
			public const int IAPProductRow_PurchasedImage = 2131230856;
			
			public const int IAPProductRow_SpacerLayout = 2131230857;
			
			public const int IAPProductRow_SubMainLayout = 2131230858;
			
			public const int IAPProductRow_SupportedVehicleText = 2131230859;
			
			public const int IAPProductRow_TitleAndSubItemsLayout = 2131230860;
			
			public const int IAPProductRow_TitleText = 2131230861;
			
			public const int icon = 2131231549;
			
			public const int icon_frame = 2131231550;
			
			public const int icon_group = 2131231551;
			
			public const int icon_only = 2131231552;
			
			public const int ifRoom = 2131231553;
			
			public const int ignore = 2131231554;
			
			public const int ignoreRequest = 2131231555;
			
			public const int image = 2131231556;
			
			public const int immediateStop = 2131231557;
			
			public const int included = 2131231558;
			
			public const int info = 2131231559;
			
			public const int Information_ProgressBar = 2131230862;
			
			public const int InterfaceInitializationPreferenceEditor_CommandsList = 2131230863;
			
			public const int InterfaceInitializationPreferenceEditor_textView1 = 2131230864;
			
			public const int invisible = 2131231560;
			
			public const int inward = 2131231561;
			
			public const int italic = 2131231562;
			
			public const int item_touch_helper_previous_elevation = 2131231563;
			
			public const int jumpToEnd = 2131231564;
			
			public const int jumpToStart = 2131231565;
			
			public const int labeled = 2131231566;
			
			public const int layout = 2131231567;
			
			public const int left = 2131231568;
			
			public const int leftToRight = 2131231569;
			
			public const int legacy = 2131231570;
			
			public const int light = 2131231571;
			
			public const int line1 = 2131231572;
			
			public const int line3 = 2131231573;
			
			public const int linear = 2131231574;
			
			/// <summary>
			/// LinearLayout starts with a capital, so it falls in the lower range at 2131230865. It
			/// sits between InterfaceInitializationPreferenceEditor_textView1 (2131230864) and
			/// ListViewHeaderRow_TextView (2131230866), and is unrelated to layout (2131231567) or
			/// linear (2131231574).
			/// </summary>
			public const int LinearLayout = 2131230865;
			
			public const int listMode = 2131231575;
			
			public const int ListViewHeaderRow_TextView = 2131230866;
			
			public const int list_item = 2131231576;
			
			public const int LocationDisclosureViewer_AllowButton = 2131230867;
			
			public const int LocationDisclosureViewer_LocationBenefitTextView = 2131230868;
			
			public const int LocationDisclosureViewer_LocationReasonTextView = 2131230869;
			
			public const int LocationDisclosureViewer_TitleTextView = 2131230870;
			
			public const int LogFilesOptionsMenu_StartLogging = 2131230871;
			
			public const int LogFilesOptionsMenu_StopLogging = 2131230872;
			
			public const int LoggableItemGroupSelection_DisplayNameText = 2131230873;
			
			public const int LoggableItemGroupSelection_MainLayout = 2131230874;
			
			public const int LoggableItemGroupSelection_NumberSelectedText = 2131230875;
			
			public const int LoggableItemHeader_TitleText = 2131230876;
			
			public const int LoggableItemItemSelection_CheckBox = 2131230877;
			
			public const int LoggableItemItemSelection_ImageView = 2131230878;
			
			public const int LoggableItemItemSelection_MainLayout = 2131230879;
			
			public const int LoggableItemItemSelection_NameText = 2131230880;
			
			public const int LoggableItemSelectionMenu_CancelText = 2131230881;
			
			public const int LoggableItemSelectionMenu_DoneText = 2131230882;
			
			public const int LoggableItemSelectionMenu_SelectAllText = 2131230883;
			
			public const int LoggableItemSelectionMenu_SelectNoneText = 2131230884;
			
			public const int LoggableItemSelectionWithSearch_CancelButton = 2131230885;
			
			public const int LoggableItemSelectionWithSearch_EditText = 2131230886;
			
			public const int LoggableItemSelectionWithSearch_FragmentContainer = 2131230887;
			
			public const int LoggableItemSelection_RootLayout = 2131230888;
			
			public const int LoggingSetupRow_CheckBox = 2131230889;
			
			public const int LoggingSetupRow_ExtraInfoText = 2131230890;
			
			public const int LoggingSetupRow_NameText = 2131230891;
			
			public const int MainOptionsMenu_ExitItem = 2131230893;
			
			public const int MainOptionsMenu_SendDebugInformation = 2131230894;
			
			/// <summary>
			/// Main_Button0 through Main_Button5 are consecutive, from 2131230895 to 2131230900.
			/// For these six, index i maps to 2131230895 + i. The next value, 2131230901, already
			/// belongs to Main_ConnectDisconnectButton.
			/// </summary>
			public const int Main_Button0 = 2131230895;
			
			public const int Main_Button1 = 2131230896;
			
			public const int Main_Button2 = 2131230897;
			
			public const int Main_Button3 = 2131230898;
			
			public const int Main_Button4 = 2131230899;
			
			public const int Main_Button5 = 2131230900;
			
			public const int Main_ConnectDisconnectButton = 2131230901;
			
			public const int Main_ConnectionStatusImage = 2131230902;
			
			public const int Main_ConnectionStatusText = 2131230903;
			
			/// <summary>
			/// Main_footer (2131230910) and Main_header (2131230911) are declared before
			/// Main_HelpButton (2131230904). Their lower-case first letters put them after every
			/// capitalised Main_ name, ending the group after Main_ViewPager (2131230909).
			/// </summary>
			public const int Main_footer = 2131230910;
			
			public const int Main_header = 2131230911;
			
			public const int Main_HelpButton = 2131230904;
			
			/// <summary>
			/// main_launcherlayout starts with a lower-case m, so it is not part of the Main_
			/// group. It sits in the upper range at 2131231577, between list_item (2131231576) and
			/// masked (2131231578).
			/// </summary>
			public const int main_launcherlayout = 2131231577;
			
			public const int Main_MenuButton = 2131230905;
			
			public const int Main_PagerFooterLayout = 2131230906;
			
			public const int Main_RootLayout = 2131230907;
			
			public const int Main_VehicleEditorButton = 2131230908;
			
			public const int Main_ViewPager = 2131230909;
			
			public const int ManuallyAddVehicle_TitleLabel = 2131230912;
			
			public const int ManuallyAddVehicle_VehicleNameLabel = 2131230913;
			
			public const int ManuallyAddVehicle_VehicleNameText = 2131230914;
			
			public const int ManuallyAddVehicle_VinLabel = 2131230915;
			
			public const int ManuallyAddVehicle_VinText = 2131230916;
			
			public const int MapsCarLocationInfoWindow_SubText = 2131230917;
			
			public const int MapsCarLocationInfoWindow_TitleText = 2131230918;
			
			public const int MapsMenu_CloseLog = 2131230919;
			
			public const int MapsMenu_Mode = 2131230920;
			
			public const int MapsMenu_OpenLog = 2131230921;
			
			public const int MapsMenu_SelectLogItem = 2131230922;
			
			public const int MapsMenu_ShareLogItem = 2131230923;
			
			public const int MapsPage_MenuButton = 2131230924;
			
			public const int MapsV2_ColorBarView = 2131230925;
			
			public const int MapsV2_LinearLayout = 2131230926;
			
			public const int MapsV2_LoggingItemText = 2131230927;
			
			public const int MapsV2_MapContainer = 2131230928;
			
			public const int MapsV2_MenuButton = 2131230929;
			
			public const int Maps_LinearLayout = 2131230930;
			
			public const int Maps_LoggingItemText = 2131230931;
			
			public const int masked = 2131231578;
			
			public const int match_constraint = 2131231579;
			
			public const int match_parent = 2131231580;
			
			public const int material_clock_display = 2131231581;
			
			public const int material_clock_face = 2131231582;
			
			public const int material_clock_hand = 2131231583;
			
			public const int material_clock_period_am_button = 2131231584;
			
			public const int material_clock_period_pm_button = 2131231585;
			
			public const int material_clock_period_toggle = 2131231586;
			
			public const int material_hour_text_input = 2131231587;
			
			public const int material_hour_tv = 2131231588;
			
			public const int material_label = 2131231589;
			
			public const int material_minute_text_input = 2131231590;
			
			public const int material_minute_tv = 2131231591;
			
			public const int material_textinput_timepicker = 2131231592;
			
			public const int material_timepicker_cancel_button = 2131231593;
			
			public const int material_timepicker_container = 2131231594;
			
			public const int material_timepicker_edit_text = 2131231595;
			
			public const int material_timepicker_mode_button = 2131231596;
			
			public const int material_timepicker_ok_button = 2131231597;
			
			public const int material_timepicker_view = 2131231598;
			
			public const int material_value_index = 2131231599;
			
			public const int media_actions = 2131231600;
			
			public const int media_controller_compat_view_tag = 2131231601;
			
			public const int message = 2131231602;
			
			public const int MessageLogOptionsMenu_ClearLogs = 2131230932;
			
			public const int MessageLogOptionsMenu_SendDebugInformation = 2131230933;
			
			public const int MessageLogRow_Text = 2131230934;
			
			/// <summary>
			/// META is 2131230892, between LoggingSetupRow_NameText (2131230891) and
			/// MainOptionsMenu_ExitItem (2131230893). By character code, "ME" sorts below "Ma".
			/// </summary>
			public const int META = 2131230892;
			
			public const int middle = 2131231603;
			
			public const int mini = 2131231604;
			
			public const int MonitorTestReadyRow_IsReadyImage = 2131230935;
			
			public const int MonitorTestReadyRow_IsReadyText = 2131230936;
			
			public const int MonitorTestReadyRow_MainLayout = 2131230937;
			
			public const int MonitorTestReadyRow_MilOnImage = 2131230938;
			
			public const int MonitorTestReadyRow_MilOnText = 2131230939;
			
			public const int MonitorTestReadyRow_NumberStoredCodesImage = 2131230940;
			
			public const int MonitorTestReadyRow_NumberStoredCodesText = 2131230941;
			
			public const int MonitorTestReadyRow_ReadinessStandardImage = 2131230942;
			
			public const int MonitorTestReadyRow_ReadinessStandardName = 2131230943;
			
			/// <summary>
			/// MonitorTestsMenu is declared before the MonitorTest_ entries, but it holds
			/// 2131230950 and 2131230951, after MonitorTest_NameText (2131230949). The order is
			/// MonitorTestReadyRow (2131230935 to 943), then MonitorTest_ (944 to 949), then
			/// MonitorTestsMenu, then MonitorTests_ProgressBar at 2131230952, because 'R' &lt; '_'
			/// &lt; 's'.
			/// </summary>
			public const int MonitorTestsMenu_ReadinessStandard = 2131230950;
			
			public const int MonitorTestsMenu_RefreshItem = 2131230951;
			
			public const int MonitorTests_ProgressBar = 2131230952;
			
			public const int MonitorTest_AvailableImage = 2131230944;
			
			public const int MonitorTest_AvailableText = 2131230945;
			
			public const int MonitorTest_CompleteImage = 2131230946;
			
			public const int MonitorTest_CompleteText = 2131230947;
			
			public const int MonitorTest_IsContinuousText = 2131230948;
			
			public const int MonitorTest_NameText = 2131230949;
			
			public const int month_grid = 2131231605;
			
			public const int month_navigation_bar = 2131231606;
			
			public const int month_navigation_fragment_toggle = 2131231607;
			
			public const int month_navigation_next = 2131231608;
			
			public const int month_navigation_previous = 2131231609;
			
			public const int month_title = 2131231610;
			
			public const int motion_base = 2131231611;
			
			public const int mtrl_anchor_parent = 2131231612;
			
			/// <summary>
			/// days_of_week is declared first but is 2131231614, one above day_selector_frame
			/// (2131231613). The declaration compares 'S' with '_' ignoring case, while the
			/// numbering compares 's' with '_'.
			/// </summary>
			public const int mtrl_calendar_days_of_week = 2131231614;
			
			public const int mtrl_calendar_day_selector_frame = 2131231613;
			
			public const int mtrl_calendar_frame = 2131231615;
			
			public const int mtrl_calendar_main_pane = 2131231616;
			
			public const int mtrl_calendar_months = 2131231617;
			
			public const int mtrl_calendar_selection_frame = 2131231618;
			
			public const int mtrl_calendar_text_input_frame = 2131231619;
			
			public const int mtrl_calendar_year_selector_frame = 2131231620;
			
			public const int mtrl_card_checked_layer_id = 2131231621;
			
			public const int mtrl_child_content_container = 2131231622;
			
			public const int mtrl_internal_children_alpha_tag = 2131231623;
			
			public const int mtrl_motion_snapshot_view = 2131231624;
			
			public const int mtrl_picker_fullscreen = 2131231625;
			
			public const int mtrl_picker_header = 2131231626;
			
			public const int mtrl_picker_header_selection_text = 2131231627;
			
			public const int mtrl_picker_header_title_and_selection = 2131231628;
			
			public const int mtrl_picker_header_toggle = 2131231629;
			
			public const int mtrl_picker_text_input_date = 2131231630;
			
			public const int mtrl_picker_text_input_range_end = 2131231631;
			
			public const int mtrl_picker_text_input_range_start = 2131231632;
			
			public const int mtrl_picker_title_text = 2131231633;
			
			public const int mtrl_view_tag_bottom_padding = 2131231634;
			
			public const int multiply = 2131231635;
			
			public const int NameCheckboxRow_CheckBox = 2131230954;
			
			public const int NameCheckboxRow_NameText = 2131230955;
			
			public const int NameRow_Text = 2131230956;
			
			public const int NameValueDeleteRow_DeleteButton = 2131230957;
			
			public const int NameValueDeleteRow_NameText = 2131230958;
			
			public const int NameValueDeleteRow_Value2Text = 2131230959;
			
			public const int NameValueDeleteRow_ValueText = 2131230960;
			
			public const int NameValueRowTopBottom_NameText = 2131230961;
			
			public const int NameValueRowTopBottom_ValueText = 2131230962;
			
			public const int NameValueRow_NameText = 2131230963;
			
			public const int NameValueRow_ValueText = 2131230964;
			
			public const int NameValueUnitsEditRow_NameLabel = 2131230965;
			
			public const int NameValueUnitsEditRow_UnitsLabel = 2131230966;
			
			public const int NameValueUnitsEditRow_ValueText = 2131230967;
			
			public const int NavigationFragment_TabLayout = 2131230968;
			
			public const int NavigationFragment_TabText = 2131230969;
			
			public const int NavigationFragment_ViewPager = 2131230970;
			
			public const int navigation_bar_item_icon_view = 2131231636;
			
			public const int navigation_bar_item_labels_group = 2131231637;
			
			public const int navigation_bar_item_large_label_view = 2131231638;
			
			public const int navigation_bar_item_small_label_view = 2131231639;
			
			public const int navigation_header_container = 2131231640;
			
			public const int never = 2131231641;
			
			public const int neverCompleteToEnd = 2131231642;
			
			public const int neverCompleteToStart = 2131231643;
			
			public const int new_color_panel = 2131231644;
			
			/// <summary>
			/// none is 2131231647, even though it is declared before noScroll (2131231645) and
			/// noState (2131231646). By character code, capital 'S' sorts below lower-case 'n'.
			/// </summary>
			public const int none = 2131231647;
			
			public const int normal = 2131231648;
			
			public const int north = 2131231649;
			
			public const int noScroll = 2131231645;
			
			public const int noState = 2131231646;
			
			public const int notification_background = 2131231650;
			
			public const int notification_main_column = 2131231651;
			
			public const int notification_main_column_container = 2131231652;
			
			/// <summary>
			/// NO_DEBUG is declared among the lower-case n names, but its value 2131230953 falls
			/// between MonitorTests_ProgressBar (2131230952) and NameCheckboxRow_CheckBox
			/// (2131230954).
			/// </summary>
			public const int NO_DEBUG = 2131230953;
			
			public const int off = 2131231653;
			
			public const int old_color_panel = 2131231654;
			
			public const int on = 2131231655;
			
			public const int OnBoardTestsMenu_RefreshItem = 2131230971;
			
			public const int OnBoardTests_ProgressBar = 2131230972;
			
			public const int outline = 2131231656;
			
			public const int outward = 2131231657;
			
			public const int overshoot = 2131231658;
			
			public const int OxygenSensorsMenu_RefreshItem = 2131230973;
			
			public const int OxygenSensors_ProgressBar = 2131230974;
			
			public const int packed = 2131231659;
			
			public const int parallax = 2131231660;
			
			public const int parent = 2131231661;
			
			public const int parentPanel = 2131231662;
			
			public const int parentRelative = 2131231663;
			
			public const int parent_matrix = 2131231664;
			
			public const int password_toggle = 2131231665;
			
			public const int path = 2131231666;
			
			public const int pathRelative = 2131231667;
			
			public const int peekHeight = 2131231668;
			
			public const int percent = 2131231669;
			
			public const int Performance_MainLayout = 2131230989;
			
			public const int PerVehicleDashboardMenu_AddDisplay = 2131230984;
			
			public const int PerVehicleDashboardMenu_CalibrateDeviceSensors = 2131230985;
			
			public const int PerVehicleDashboardMenu_LoadDefaultDashboards = 2131230986;
			
			public const int PerVehicleDashboardMenu_ManageDashboards = 2131230987;
			
			public const int PerVehicleDashboardMenu_ToggleHudMode = 2131230988;
			
			/// <summary>
			/// PIDGridMenu and the other PID entries take 2131230975 to 2131230983, directly after
			/// OxygenSensors_ProgressBar (2131230974). They come below PerVehicleDashboardMenu
			/// (from 2131230984) and Performance_MainLayout (2131230989), which are declared before
			/// them.
			/// </summary>
			public const int PIDGridMenu_ResetMinMaxText = 2131230975;
			
			public const int PIDGridMenu_SelectPIDsText = 2131230976;
			
			public const int PIDResponseRow_PIDNameText = 2131230977;
			
			public const int PIDResponseRow_PIDValueText = 2131230978;
			
			public const int PIDStatisticsRow_AverageText = 2131230979;
			
			public const int PIDStatisticsRow_MaxText = 2131230980;
			
			public const int PIDStatisticsRow_MinText = 2131230981;
			
			public const int PIDStatisticsRow_PidNameText = 2131230982;
			
			public const int PIDStatisticsRow_ValueText = 2131230983;
			
			public const int pin = 2131231670;
			
			public const int position = 2131231671;
			
			public const int PossibleVehicleSelectorRow_ImageView = 2131230990;
			
			public const int PossibleVehicleSelectorRow_MainLayout = 2131230991;
			
			public const int PossibleVehicleSelectorRow_VehicleBuildTextView = 2131230992;
			
			public const int PossibleVehicleSelector_CaptionLabel = 2131230993;
			
			public const int PossibleVehicleSelector_ListView = 2131230994;
			
			public const int postLayout = 2131231672;
			
			public const int PowerSaveElm_Layout = 2131230995;
			
			public const int PowerSaveElm_RadioButton = 2131230996;
			
			public const int PowerSaveElm_SleepTriggerEnabledCheckbox = 2131230997;
			
			public const int PowerSaveElm_SleepTriggerTimeoutSelector = 2131230998;
			
			public const int PowerSaveMode_Layout = 2131230999;
			
			public const int PowerSaveMode_TitleText = 2131231000;
			
			public const int PowerSaveOBDLink_Layout = 2131231001;
			
			public const int PowerSaveOBDLink_RadioButton = 2131231002;
			
			public const int PowerSaveOBDLink_VoltageChangeTransitionLabel = 2131231003;
			
			public const int PowerSaveOBDLink_VoltageChangeTransitionSelector = 2131231004;
			
			public const int PowerSaveOBDLink_VoltageChangeWakeContainer = 2131231005;
			
			public const int PowerSaveOBDLink_VoltageChangeWakeDelta = 2131231006;
			
			public const int PowerSaveOBDLink_VoltageChangeWakeEnabledCheckbox = 2131231007;
			
			public const int PowerSaveOBDLink_VoltageChangeWakeTime = 2131231008;
			
			public const int PowerSaveOBDLink_VoltageLevelSleepContainer = 2131231009;
			
			public const int PowerSaveOBDLink_VoltageLevelSleepEnabledCheckbox = 2131231010;
			
			public const int PowerSaveOBDLink_VoltageLevelSleepThreshold = 2131231011;
			
			public const int PowerSaveOBDLink_VoltageLevelSleepTime = 2131231012;
			
			public const int PowerSaveOBDLink_VoltageLevelSleepTriggerBelowCheckbox = 2131231013;
			
			public const int PowerSaveOBDLink_VoltageLevelWakeContainer = 2131231014;
			
			public const int PowerSaveOBDLink_VoltageLevelWakeEnabledCheckbox = 2131231015;
			
			public const int PowerSaveOBDLink_VoltageLevelWakeThreshold = 2131231016;
			
			public const int PowerSaveOBDLink_VoltageLevelWakeTime = 2131231017;
			
			public const int PowerSaveOBDLink_VoltageLevelWakeTriggerBelowCheckbox = 2131231018;
			
			/// <summary>
			/// PowerSave_RadioGroup is 2131231019, after every PowerSaveOBDLink_ entry (up to
			/// 2131231018). The subgroups are numbered Elm (2131230995 to 998), then Mode (999 to
			/// 1000), then OBDLink (from 1001), then this one, because 'E' &lt; 'M' &lt; 'O' &lt;
			/// '_'.
			/// </summary>
			public const int PowerSave_RadioGroup = 2131231019;
			
			/// <summary>
			/// ProgressDialog_ProgressBar (2131231020) is unrelated to progress_circular
			/// (2131231673) and progress_horizontal (2131231674). The names look alike, but the
			/// leading letter's case places them in different ranges.
			/// </summary>
			public const int ProgressDialog_ProgressBar = 2131231020;
			
			public const int progress_circular = 2131231673;
			
			public const int progress_horizontal = 2131231674;
			
			public const int PushButtonGaugeEditor_ActionSelector = 2131231021;
			
			public const int QuarterMileMainView_DeltaSpeedButton = 2131231022;
			
			public const int QuarterMileMainView_EighthMileTextLabel = 2131231023;
			
			public const int QuarterMileMainView_EighthMileValueLabel = 2131231024;
			
			public const int QuarterMileMainView_MainLayout = 2131231025;
			
			public const int QuarterMileMainView_QuarterMileTextLabel = 2131231026;
			
			public const int QuarterMileMainView_QuarterMileValueLabel = 2131231027;
			
			public const int QuarterMileMainView_ResultsButton = 2131231028;
			
			public const int QuarterMileMainView_SixtyFeetTextLabel = 2131231029;
			
			public const int QuarterMileMainView_SixtyFeetValueLabel = 2131231030;
			
			public const int QuarterMileMainView_StartButton = 2131231031;
			
			public const int QuarterMileMainView_StatusTextView = 2131231032;
			
			public const int QuarterMileMainView_ThousandFeetTextLabel = 2131231033;
			
			public const int QuarterMileMainView_ThousandFeetValueLabel = 2131231034;
			
			public const int QuarterMileMainView_ThreeHundredThirtyFeetTextLabel = 2131231035;
			
			public const int QuarterMileMainView_ThreeHundredThirtyFeetValueLabel = 2131231036;
			
			public const int QuarterMileResultsMenu_Share = 2131231037;
			
			/// <summary>
			/// 0to100 comes first among these speed pairs, at 2131231038 and 2131231039, ahead of
			/// 0to10 (2131231040 and 2131231041). After "0to10", the character '0' (0x30) sorts
			/// below 'T' (0x54).
			/// </summary>
			public const int QuarterMileResults_0to100TextTextView = 2131231038;
			
			public const int QuarterMileResults_0to100TimeTextView = 2131231039;
			
			public const int QuarterMileResults_0to10TextTextView = 2131231040;
			
			public const int QuarterMileResults_0to10TimeTextView = 2131231041;
			
			public const int QuarterMileResults_0to110TextTextView = 2131231042;
			
			public const int QuarterMileResults_0to110TimeTextView = 2131231043;
			
			public const int QuarterMileResults_0to120TextTextView = 2131231044;
			
			public const int QuarterMileResults_0to120TimeTextView = 2131231045;
			
			public const int QuarterMileResults_0to130TextTextView = 2131231046;
			
			public const int QuarterMileResults_0to130TimeTextView = 2131231047;
			
			public const int QuarterMileResults_0to140TextTextView = 2131231048;
			
			public const int QuarterMileResults_0to140TimeTextView = 2131231049;
			
			public const int QuarterMileResults_0to150TextTextView = 2131231050;
			
			public const int QuarterMileResults_0to150TimeTextView = 2131231051;
			
			public const int QuarterMileResults_0to160TextTextView = 2131231052;
			
			public const int QuarterMileResults_0to160TimeTextView = 2131231053;
			
			public const int QuarterMileResults_0to170TextTextView = 2131231054;
			
			public const int QuarterMileResults_0to170TimeTextView = 2131231055;
			
			public const int QuarterMileResults_0to180TextTextView = 2131231056;
			
			public const int QuarterMileResults_0to180TimeTextView = 2131231057;
			
			public const int QuarterMileResults_0to190TextTextView = 2131231058;
			
			public const int QuarterMileResults_0to190TimeTextView = 2131231059;
			
			public const int QuarterMileResults_0to200TextTextView = 2131231060;
			
			public const int QuarterMileResults_0to200TimeTextView = 2131231061;
			
			/// <summary>
			/// Because digits are ordered as text, 0to20 gets 2131231062, right after 0to200
			/// (2131231060 and 2131231061). The values therefore do not rise with N, and no offset
			/// from 0to10 gives a given split.
			/// </summary>
			public const int QuarterMileResults_0to20TextTextView = 2131231062;
			
			public const int QuarterMileResults_0to20TimeTextView = 2131231063;
			
			public const int QuarterMileResults_0to30TextTextView = 2131231064;
			
			public const int QuarterMileResults_0to30TimeTextView = 2131231065;
			
			public const int QuarterMileResults_0to40TextTextView = 2131231066;
			
			public const int QuarterMileResults_0to40TimeTextView = 2131231067;
			
			public const int QuarterMileResults_0to50TextTextView = 2131231068;
			
			public const int QuarterMileResults_0to50TimeTextView = 2131231069;
			
			public const int QuarterMileResults_0to60TextTextView = 2131231070;
			
			public const int QuarterMileResults_0to60TimeTextView = 2131231071;
			
			public const int QuarterMileResults_0to70TextTextView = 2131231072;
			
			public const int QuarterMileResults_0to70TimeTextView = 2131231073;
			
			public const int QuarterMileResults_0to80TextTextView = 2131231074;
			
			public const int QuarterMileResults_0to80TimeTextView = 2131231075;
			
			public const int QuarterMileResults_0to90TextTextView = 2131231076;
			
			public const int QuarterMileResults_0to90TimeTextView = 2131231077;
			
			/// <summary>
			/// DateTimeTitle takes 2131231078, immediately after 0to90TimeTextView (2131231077),
			/// because every digit sorts below every capital letter.
			/// </summary>
			public const int QuarterMileResults_DateTimeTitle = 2131231078;
			
			public const int QuarterMileResults_EighthMileSpeedValueLabel = 2131231079;
			
			public const int QuarterMileResults_EighthMileTextLabel = 2131231080;
			
			public const int QuarterMileResults_EighthMileTimeValueLabel = 2131231081;
			
			public const int QuarterMileResults_MainLayout = 2131231082;
			
			public const int QuarterMileResults_QuarterMileSpeedValueLabel = 2131231083;
			
			public const int QuarterMileResults_QuarterMileTextLabel = 2131231084;
			
			public const int QuarterMileResults_QuarterMileTimeValueLabel = 2131231085;
			
			public const int QuarterMileResults_ResultsTitle = 2131231086;
			
			public const int QuarterMileResults_SixtyFeetSpeedValueLabel = 2131231087;
			
			public const int QuarterMileResults_SixtyFeetTextLabel = 2131231088;
			
			public const int QuarterMileResults_SixtyFeetTimeValueLabel = 2131231089;
			
			public const int QuarterMileResults_SpeedSplitsLayout = 2131231090;
			
			public const int QuarterMileResults_SpeedSplitsTitle = 2131231091;
			
			public const int QuarterMileResults_ThousandFeetSpeedValueLabel = 2131231092;
			
			public const int QuarterMileResults_ThousandFeetTextLabel = 2131231093;
			
			public const int QuarterMileResults_ThousandFeetTimeValueLabel = 2131231094;
			
			public const int QuarterMileResults_ThreeHundredThirtyFeetSpeedValueLabel = 2131231095;
			
			public const int QuarterMileResults_ThreeHundredThirtyFeetTextLabel = 2131231096;
			
			public const int QuarterMileResults_ThreeHundredThirtyFeetTimeValueLabel = 2131231097;
			
			public const int RadialGaugeEditor_AutoMinMaxCheckbox = 2131231098;
			
			public const int RadialGaugeEditor_GraphTypeLabel = 2131231099;
			
			public const int RadialGaugeEditor_GraphTypeSelector = 2131231100;
			
			public const int RadialGaugeEditor_ItemLabel = 2131231101;
			
			public const int RadialGaugeEditor_ItemSelectorImageView = 2131231102;
			
			public const int RadialGaugeEditor_ItemSelectorLayout = 2131231103;
			
			public const int RadialGaugeEditor_ItemSelectorTextView = 2131231104;
			
			public const int RadialGaugeEditor_MaxLabel = 2131231105;
			
			public const int RadialGaugeEditor_MaxText = 2131231106;
			
			public const int RadialGaugeEditor_MinLabel = 2131231107;
			
			public const int RadialGaugeEditor_MinText = 2131231108;
			
			public const int RadialGaugeEditor_MultiplierLabel = 2131231109;
			
			public const int RadialGaugeEditor_MultiplierSelector = 2131231110;
			
			public const int RadialGaugeEditor_NumberOfSamplesLabel = 2131231113;
			
			public const int RadialGaugeEditor_NumberOfSamplesText = 2131231114;
			
			/// <summary>
			/// NumDecimalsLabel is declared after the NumberOfSamples pair, but it takes
			/// 2131231111, two below NumberOfSamplesLabel (2131231113). By character code, 'D'
			/// sorts below 'b'.
			/// </summary>
			public const int RadialGaugeEditor_NumDecimalsLabel = 2131231111;
			
			public const int RadialGaugeEditor_NumDecimalsSelector = 2131231112;
			
			public const int RadialGaugeEditor_TitleLabel = 2131231115;
			
			public const int RadialGaugeEditor_TitleText = 2131231116;
			
			public const int radio = 2131231675;
			
			public const int ratio = 2131231676;
			
			public const int rectangles = 2131231677;
			
			public const int recycler_view = 2131231678;
			
			public const int reverseSawtooth = 2131231679;
			
			public const int right = 2131231680;
			
			public const int rightToLeft = 2131231681;
			
			public const int right_icon = 2131231682;
			
			public const int right_side = 2131231683;
			
			public const int rounded = 2131231684;
			
			public const int row_index_key = 2131231685;
			
			public const int satellite = 2131231686;
			
			public const int save_non_transition_alpha = 2131231687;
			
			public const int save_overlay_view = 2131231688;
			
			public const int sawtooth = 2131231689;
			
			public const int scale = 2131231690;
			
			public const int screen = 2131231691;
			
			public const int scroll = 2131231692;
			
			/// <summary>
			/// scrollable is declared right after scroll (2131231692), but it is 2131231696, after
			/// scrollIndicatorDown, scrollIndicatorUp and scrollView (2131231693 to 2131231695),
			/// because capitals sort below 'a'.
			/// </summary>
			public const int scrollable = 2131231696;
			
			public const int scrollIndicatorDown = 2131231693;
			
			public const int scrollIndicatorUp = 2131231694;
			
			public const int scrollView = 2131231695;
			
			public const int search_badge = 2131231697;
			
			public const int search_bar = 2131231698;
			
			public const int search_button = 2131231699;
			
			public const int search_close_btn = 2131231700;
			
			public const int search_edit_frame = 2131231701;
			
			public const int search_go_btn = 2131231702;
			
			public const int search_mag_icon = 2131231703;
			
			public const int search_plate = 2131231704;
			
			public const int search_src_text = 2131231705;
			
			public const int search_voice_btn = 2131231706;
			
			public const int seekbar = 2131231707;
			
			public const int seekbar_value = 2131231708;
			
			/// <summary>
			/// selected (2131231710) and selection_type (2131231711) are declared before
			/// select_dialog_listview, which is the lowest of the three at 2131231709.
			/// </summary>
			public const int selected = 2131231710;
			
			public const int selection_type = 2131231711;
			
			public const int select_dialog_listview = 2131231709;
			
			/// <summary>
			/// SettingsMenu_ExportSettings is declared before the SGauge block but numbered
			/// 2131231230. It comes after SGauge (2131231117 to 2131231224), SHIFT (2131231225),
			/// the three SHOW_ names and SYM (2131231229), because capitals sort below 'e'.
			/// </summary>
			public const int SettingsMenu_ExportSettings = 2131231230;
			
			public const int SettingsMenu_ImportSettings = 2131231231;
			
			/// <summary>
			/// The 108 SGauge constants, from this one at 2131231117 to SGaugeRangeView_Name at
			/// 2131231224, are consecutive. They directly follow RadialGaugeEditor_TitleText
			/// (2131231116).
			/// </summary>
			public const int SGaugeArcDesignerFrameView_FrameView = 2131231117;
			
			public const int SGaugeArcDesignerFrameView_LocationSpinner = 2131231118;
			
			public const int SGaugeArcDesigner_GaugeContainer = 2131231119;
			
			public const int SGaugeArcDesigner_ScrollView = 2131231120;
			
			public const int SGaugeArcDesigner_ValueSlider = 2131231121;
			
			public const int SGaugeArcDesigner_ViewSpinner = 2131231122;
			
			public const int SGaugeCompassDesignerFrameView_FrameView = 2131231123;
			
			public const int SGaugeCompassDesignerRoseView_ColorPicker = 2131231124;
			
			public const int SGaugeCompassDesignerRoseView_MajorLength = 2131231125;
			
			public const int SGaugeCompassDesignerRoseView_MinorLength = 2131231126;
			
			public const int SGaugeCompassDesignerRoseView_VisibleCheckbox = 2131231127;
			
			public const int SGaugeCompassDesignerRoseView_Width = 2131231128;
			
			public const int SGaugeCompassDesigner_GaugeContainer = 2131231129;
			
			public const int SGaugeCompassDesigner_ScrollView = 2131231130;
			
			public const int SGaugeCompassDesigner_ValueSlider = 2131231131;
			
			public const int SGaugeCompassDesigner_ViewSpinner = 2131231132;
			
			public const int SGaugeDesignerFrameView_AlternateBackgroundInnerColorPicker = 2131231133;
			
			public const int SGaugeDesignerFrameView_BackgroundInnerColorPicker = 2131231134;
			
			public const int SGaugeDesignerFrameView_BackgroundOuterColorPicker = 2131231135;
			
			public const int SGaugeDesignerFrameView_BevelColor1Picker = 2131231136;
			
			public const int SGaugeDesignerFrameView_BevelColor2Picker = 2131231137;
			
			public const int SGaugeDesignerFrameView_BevelFlatness = 2131231138;
			
			public const int SGaugeDesignerFrameView_BevelLineLength = 2131231139;
			
			public const int SGaugeDesignerFrameView_BevelWidth = 2131231140;
			
			public const int SGaugeDesignerFrameView_TitleColorPicker = 2131231141;
			
			public const int SGaugeDesignerFrameView_TitleFontScale = 2131231142;
			
			public const int SGaugeDesignerFrameView_TitleHorizontalPosition = 2131231143;
			
			public const int SGaugeDesignerFrameView_TitleLabel = 2131231144;
			
			public const int SGaugeDesignerFrameView_TitlePosition = 2131231145;
			
			public const int SGaugeDesignerFrameView_UnitsColorPicker = 2131231146;
			
			public const int SGaugeDesignerFrameView_UnitsFontScale = 2131231147;
			
			public const int SGaugeDesignerFrameView_UnitsHorizontalPosition = 2131231148;
			
			public const int SGaugeDesignerFrameView_UnitsLabel = 2131231149;
			
			public const int SGaugeDesignerFrameView_UnitsPosition = 2131231150;
			
			public const int SGaugeDesignerFrameView_ValueColorPicker = 2131231151;
			
			public const int SGaugeDesignerFrameView_ValueFontScale = 2131231152;
			
			public const int SGaugeDesignerFrameView_ValueHorizontalPosition = 2131231153;
			
			public const int SGaugeDesignerFrameView_ValueLabel = 2131231154;
			
			public const int SGaugeDesignerFrameView_ValuePosition = 2131231155;
			
			public const int SGaugeDesignerFrameView_ValueVisibleCheckbox = 2131231156;
			
			public const int SGaugeDigitalDesiger_FrameView = 2131231157;
			
			public const int SGaugeDigitalDesiger_GaugeContainer = 2131231158;
			
			public const int SGaugeGraphDesignerAxisView_AxisColor = 2131231159;
			
			public const int SGaugeGraphDesignerAxisView_AxisFontScale = 2131231160;
			
			public const int SGaugeGraphDesignerAxisView_AxisLineWidth = 2131231161;
			
			public const int SGaugeGraphDesignerAxisView_GraphColor = 2131231162;
			
			public const int SGaugeGraphDesignerAxisView_GraphLineWidth = 2131231163;
			
			public const int SGaugeGraphDesignerAxisView_GridColor = 2131231164;
			
			public const int SGaugeGraphDesignerAxisView_GridLineWidth = 2131231165;
			
			public const int SGaugeGraphDesignerAxisView_NumberOfAxisLabels = 2131231166;
			
			public const int SGaugeGraphDesigner_GaugeContainer = 2131231167;
			
			public const int SGaugeGraphDesigner_ScrollView = 2131231168;
			
			public const int SGaugeGraphDesigner_ValueSlider = 2131231169;
			
			public const int SGaugeGraphDesigner_ViewSpinner = 2131231170;
			
			public const int SGaugePushButtonDesigner_FrameView = 2131231171;
			
			public const int SGaugePushButtonDesigner_GaugeContainer = 2131231172;
			
			public const int SGaugeRadialDesignerAxisView_BaselineColor = 2131231173;
			
			public const int SGaugeRadialDesignerAxisView_BaselinePosition = 2131231174;
			
			public const int SGaugeRadialDesignerAxisView_BaselineWidth = 2131231175;
			
			public const int SGaugeRadialDesignerAxisView_LabelColor = 2131231176;
			
			public const int SGaugeRadialDesignerAxisView_LabelFontScale = 2131231177;
			
			public const int SGaugeRadialDesignerAxisView_LabelOffset = 2131231178;
			
			public const int SGaugeRadialDesignerAxisView_LabelRotateCheckbox = 2131231179;
			
			public const int SGaugeRadialDesignerAxisView_LabelVisibleCheckbox = 2131231180;
			
			public const int SGaugeRadialDesignerAxisView_MajorTickColor = 2131231181;
			
			public const int SGaugeRadialDesignerAxisView_MajorTickLength = 2131231182;
			
			public const int SGaugeRadialDesignerAxisView_MajorTickWidth = 2131231183;
			
			public const int SGaugeRadialDesignerAxisView_MinorTickColor = 2131231184;
			
			public const int SGaugeRadialDesignerAxisView_MinorTickLength = 2131231185;
			
			public const int SGaugeRadialDesignerAxisView_MinorTickWidth = 2131231186;
			
			public const int SGaugeRadialDesignerFrameView_EndAngle = 2131231187;
			
			public const int SGaugeRadialDesignerFrameView_FrameView = 2131231188;
			
			public const int SGaugeRadialDesignerFrameView_FrameViewMaxColor = 2131231189;
			
			public const int SGaugeRadialDesignerFrameView_FrameViewMinColor = 2131231190;
			
			public const int SGaugeRadialDesignerFrameView_FrameViewMinMaxEnabledCheckbox = 2131231191;
			
			public const int SGaugeRadialDesignerFrameView_StartAngle = 2131231192;
			
			public const int SGaugeRadialDesignerNeedleView_KnobBorderColor = 2131231193;
			
			public const int SGaugeRadialDesignerNeedleView_KnobBorderWidth = 2131231194;
			
			public const int SGaugeRadialDesignerNeedleView_KnobColor = 2131231195;
			
			public const int SGaugeRadialDesignerNeedleView_KnobRadius = 2131231196;
			
			public const int SGaugeRadialDesignerNeedleView_PointerBorderColor = 2131231197;
			
			public const int SGaugeRadialDesignerNeedleView_PointerBorderWidth = 2131231198;
			
			public const int SGaugeRadialDesignerNeedleView_PointerColor = 2131231199;
			
			public const int SGaugeRadialDesignerNeedleView_PointerColor2 = 2131231200;
			
			public const int SGaugeRadialDesignerNeedleView_PointerLength = 2131231201;
			
			public const int SGaugeRadialDesignerNeedleView_PointerVisibleCheckbox = 2131231202;
			
			public const int SGaugeRadialDesignerNeedleView_PointerWidth = 2131231203;
			
			public const int SGaugeRadialDesignerRangeView_AddRangeButton = 2131231204;
			
			public const int SGaugeRadialDesignerRangeView_FillBorderColor = 2131231205;
			
			public const int SGaugeRadialDesignerRangeView_FillBorderWidth = 2131231206;
			
			public const int SGaugeRadialDesignerRangeView_FillColor = 2131231207;
			
			public const int SGaugeRadialDesignerRangeView_FillEnabledCheckbox = 2131231208;
			
			public const int SGaugeRadialDesignerRangeView_FillInnerPosition = 2131231209;
			
			public const int SGaugeRadialDesignerRangeView_FillOuterPosition = 2131231210;
			
			public const int SGaugeRadialDesignerRangeView_RangeBorderColor = 2131231211;
			
			public const int SGaugeRadialDesignerRangeView_RangeBorderWidth = 2131231212;
			
			public const int SGaugeRadialDesignerRangeView_RangeInnerPosition = 2131231213;
			
			public const int SGaugeRadialDesignerRangeView_RangeOuterPosition = 2131231214;
			
			public const int SGaugeRadialDesignerRangeView_RangesContainer = 2131231215;
			
			public const int SGaugeRadialDesigner_GaugeContainer = 2131231216;
			
			public const int SGaugeRadialDesigner_ScrollView = 2131231217;
			
			public const int SGaugeRadialDesigner_ValueSlider = 2131231218;
			
			public const int SGaugeRadialDesigner_ViewSpinner = 2131231219;
			
			public const int SGaugeRangeView_Color = 2131231220;
			
			public const int SGaugeRangeView_DeleteButton = 2131231221;
			
			public const int SGaugeRangeView_MaxValue = 2131231222;
			
			public const int SGaugeRangeView_MinValue = 2131231223;
			
			/// <summary>
			/// SGaugeRangeView_Name closes the SGauge block at 2131231224, one below SHIFT
			/// (2131231225). "SG" sorts before "SH".
			/// </summary>
			public const int SGaugeRangeView_Name = 2131231224;
			
			public const int sharedValueSet = 2131231712;
			
			public const int sharedValueUnset = 2131231713;
			
			/// <summary>
			/// SHIFT (2131231225) is followed numerically by SHOW_ALL, SHOW_PATH and SHOW_PROGRESS
			/// (2131231226 to 2131231228), because 'I' comes before 'O'.
			/// </summary>
			public const int SHIFT = 2131231225;
			
			public const int shortcut = 2131231714;
			
			public const int showCustom = 2131231715;
			
			public const int showHome = 2131231716;
			
			public const int showTitle = 2131231717;
			
			public const int SHOW_ALL = 2131231226;
			
			public const int SHOW_PATH = 2131231227;
			
			public const int SHOW_PROGRESS = 2131231228;
			
			public const int sin = 2131231718;
			
			public const int skipCollapsed = 2131231719;
			
			public const int skipped = 2131231720;
			
			public const int slide = 2131231721;
			
			public const int SliderRow_LinearLayout = 2131231232;
			
			public const int SliderRow_SeekBar = 2131231233;
			
			public const int SliderRow_TitleLabel = 2131231234;
			
			public const int SliderRow_ValueText = 2131231235;
			
			public const int snackbar_action = 2131231722;
			
			public const int snackbar_text = 2131231723;
			
			public const int snap = 2131231724;
			
			public const int snapMargins = 2131231725;
			
			public const int south = 2131231726;
			
			public const int spacer = 2131231727;
			
			public const int special_effects_controller_view_tag = 2131231728;
			
			public const int spinner = 2131231729;
			
			public const int spline = 2131231730;
			
			public const int split_action_bar = 2131231731;
			
			public const int spread = 2131231732;
			
			public const int spread_inside = 2131231733;
			
			public const int spring = 2131231734;
			
			public const int square = 2131231735;
			
			public const int src_atop = 2131231736;
			
			public const int src_in = 2131231737;
			
			public const int src_over = 2131231738;
			
			public const int standard = 2131231739;
			
			public const int start = 2131231740;
			
			public const int startHorizontal = 2131231741;
			
			public const int startToEnd = 2131231742;
			
			public const int startVertical = 2131231743;
			
			public const int staticLayout = 2131231744;
			
			public const int staticPostLayout = 2131231745;
			
			public const int status_bar_latest_event_content = 2131231746;
			
			public const int stop = 2131231747;
			
			public const int stretch = 2131231748;
			
			public const int submenuarrow = 2131231749;
			
			public const int submit_area = 2131231750;
			
			public const int supportScrollUp = 2131231751;
			
			public const int switchWidget = 2131231752;
			
			/// <summary>
			/// SYM is declared among the lower-case s names, but its value 2131231229 puts it
			/// between SHOW_PROGRESS (2131231228) and SettingsMenu_ExportSettings (2131231230).
			/// </summary>
			public const int SYM = 2131231229;
			
			public const int tabMode = 2131231753;
			
			public const int tag_accessibility_actions = 2131231754;
			
			public const int tag_accessibility_clickable_spans = 2131231755;
			
			public const int tag_accessibility_heading = 2131231756;
			
			public const int tag_accessibility_pane_title = 2131231757;
			
			public const int tag_on_apply_window_listener = 2131231758;
			
			public const int tag_on_receive_content_listener = 2131231759;
			
			public const int tag_on_receive_content_mime_types = 2131231760;
			
			public const int tag_screen_reader_focusable = 2131231761;
			
			public const int tag_state_description = 2131231762;
			
			public const int tag_transition_group = 2131231763;
			
			public const int tag_unhandled_key_event_manager = 2131231764;
			
			public const int tag_unhandled_key_listeners = 2131231765;
			
			public const int tag_window_insets_animation_callback = 2131231766;
			
			public const int terrain = 2131231767;
			
			/// <summary>
			/// The TestResult constants (2131231238 to 2131231243) come after TOP_END (2131231236)
			/// and TOP_START (2131231237), which are declared much later, because "TO" sorts below
			/// "Te".
			/// </summary>
			public const int TestResult_MaxText = 2131231238;
			
			public const int TestResult_MinText = 2131231239;
			
			public const int TestResult_NameText = 2131231240;
			
			public const int TestResult_ResultImage = 2131231241;
			
			public const int TestResult_UnitsText = 2131231242;
			
			public const int TestResult_ValueText = 2131231243;
			
			/// <summary>
			/// test_checkbox_android_button_tint is 2131231768, directly after terrain
			/// (2131231767). The four test_ constants fill 2131231768 to 2131231771 before text
			/// (2131231772).
			/// </summary>
			public const int test_checkbox_android_button_tint = 2131231768;
			
			public const int test_checkbox_app_button_tint = 2131231769;
			
			public const int test_radiobutton_android_button_tint = 2131231770;
			
			public const int test_radiobutton_app_button_tint = 2131231771;
			
			public const int text = 2131231772;
			
			public const int text2 = 2131231773;
			
			public const int TextCheckBoxDialog_TextView = 2131231244;
			
			public const int TextCheckBoxDialog__CheckBox = 2131231245;
			
			public const int textEnd = 2131231774;
			
			/// <summary>
			/// textinput_counter starts at 2131231782, after text_input_start_icon (2131231781).
			/// The textinput_ names take 2131231782 to 2131231787 even though they are declared
			/// before textSpacerNoButtons (2131231775).
			/// </summary>
			public const int textinput_counter = 2131231782;
			
			public const int textinput_error = 2131231783;
			
			public const int textinput_helper_text = 2131231784;
			
			public const int textinput_placeholder = 2131231785;
			
			public const int textinput_prefix_text = 2131231786;
			
			public const int textinput_suffix_text = 2131231787;
			
			public const int textSpacerNoButtons = 2131231775;
			
			public const int textSpacerNoTitle = 2131231776;
			
			public const int textStart = 2131231777;
			
			public const int textTop = 2131231778;
			
			public const int text_input_end_icon = 2131231779;
			
			public const int text_input_error_icon = 2131231780;
			
			public const int text_input_start_icon = 2131231781;
			
			public const int time = 2131231788;
			
			public const int title = 2131231789;
			
			public const int titleDividerNoCustom = 2131231790;
			
			public const int title_template = 2131231791;
			
			public const int toggle = 2131231792;
			
			public const int toolbar = 2131231793;
			
			public const int top = 2131231794;
			
			public const int topPanel = 2131231795;
			
			public const int TOP_END = 2131231236;
			
			public const int TOP_START = 2131231237;
			
			public const int touch_outside = 2131231796;
			
			public const int transitionToEnd = 2131231797;
			
			public const int transitionToStart = 2131231798;
			
			public const int transition_current_scene = 2131231799;
			
			public const int transition_layout_save = 2131231800;
			
			public const int transition_position = 2131231801;
			
			public const int transition_scene_layoutid_cache = 2131231802;
			
			public const int transition_transform = 2131231803;
			
			public const int triangle = 2131231804;
			
			public const int TripMeterHeader_NameLabel = 2131231246;
			
			public const int TripMeterHeader_ResetTripButton = 2131231247;
			
			public const int TripStatsFragment_Chart = 2131231248;
			
			public const int TripStatsFragment_Footer = 2131231249;
			
			public const int TripStatsFragment_NextButton = 2131231250;
			
			public const int TripStatsFragment_PreviousButton = 2131231251;
			
			public const int TripStatsMenu_SelectDisplayedStatItem = 2131231252;
			
			public const int TripStatsMenu_SelectTimeFrameItem = 2131231253;
			
			public const int TroubleCodesMoreInformation_AdditionalHelpLabel = 2131231254;
			
			public const int TroubleCodesMoreInformation_AdditionalHelpText = 2131231255;
			
			public const int TroubleCodesMoreInformation_DescriptionText = 2131231256;
			
			public const int TroubleCodesMoreInformation_ECUText = 2131231257;
			
			public const int TroubleCodesMoreInformation_StatusText = 2131231258;
			
			public const int TroubleCodesMoreInformation_TypeText = 2131231259;
			
			public const int TroubleCodesOptionsMenu_ClearCodesItem = 2131231260;
			
			public const int TroubleCodesOptionsMenu_RefreshItem = 2131231261;
			
			public const int TroubleCodes_CheckEngineLightImage = 2131231262;
			
			public const int TroubleCodes_ClearCodesButton = 2131231263;
			
			public const int TroubleCodes_CodesAvailableLayout = 2131231264;
			
			public const int TroubleCodes_NoCodesAvailableLayout = 2131231265;
			
			public const int TroubleCodes_NoTroubleCodesOrNotSupportedByAdapterTextView = 2131231266;
			
			public const int TroubleCodes_ProgressBar = 2131231267;
			
			/// <summary>
			/// unchecked is a reserved C# keyword, so the @ is required in C# references. The value
			/// 2131231805 sits after transition_transform's neighbour triangle (2131231804) and
			/// before uniform (2131231806).
			/// </summary>
			public const int @unchecked = 2131231805;
			
			public const int uniform = 2131231806;
			
			public const int UnitConfigurationMenu_SetToEnglish = 2131231268;
			
			public const int UnitConfigurationMenu_SetToMetric = 2131231269;
			
			public const int UnitConfigurationRow_UnitName = 2131231270;
			
			public const int UnitConfigurationRow_UnitSelector = 2131231271;
			
			public const int unlabeled = 2131231807;
			
			public const int up = 2131231808;
			
			public const int useLogo = 2131231809;
			
			/// <summary>
			/// UserDefinedPidEditorMenu_Cancel takes 2131231272, just before
			/// UserDefinedPidEditor_CategoryText (2131231273), because 'M' sorts below '_'.
			/// </summary>
			public const int UserDefinedPidEditorMenu_Cancel = 2131231272;
			
			public const int UserDefinedPidEditor_CategoryText = 2131231273;
			
			public const int UserDefinedPidEditor_DescriptionText = 2131231274;
			
			public const int UserDefinedPidEditor_EnglishUnitsText = 2131231275;
			
			public const int UserDefinedPidEditor_EquationText = 2131231276;
			
			public const int UserDefinedPidEditor_ManufacturerText = 2131231277;
			
			public const int UserDefinedPidEditor_MaxValueText = 2131231278;
			
			public const int UserDefinedPidEditor_MetricToEnglishOffsetText = 2131231279;
			
			public const int UserDefinedPidEditor_MetricToEnglishScaleFactorText = 2131231280;
			
			public const int UserDefinedPidEditor_MetricUnitsText = 2131231281;
			
			public const int UserDefinedPidEditor_MinValueText = 2131231282;
			
			public const int UserDefinedPidEditor_ModuleHeaderText = 2131231283;
			
			public const int UserDefinedPidEditor_NameText = 2131231284;
			
			public const int UserDefinedPidEditor_NoteText = 2131231285;
			
			public const int UserDefinedPidEditor_OBDModeText = 2131231286;
			
			public const int UserDefinedPidEditor_PidNumberText = 2131231287;
			
			public const int UserDefinedPidEditor_PrioritySelector = 2131231288;
			
			public const int UserDefinedPidEditor_TestButton = 2131231289;
			
			/// <summary>
			/// The UserDefinedPidsMenu entries (2131231290 to 2131231293) follow every
			/// UserDefinedPidEditor_ entry, because lower-case 's' sorts above capital 'E'.
			/// </summary>
			public const int UserDefinedPidsMenu_ImportFromFile = 2131231290;
			
			public const int UserDefinedPidsMenu_ImportPreDefined = 2131231291;
			
			public const int UserDefinedPidsMenu_New = 2131231292;
			
			public const int UserDefinedPidsMenu_RemoveAll = 2131231293;
			
			/// <summary>
			/// userdefinedpids_mainlayout starts with a lower-case u, so it falls in the upper
			/// range at 2131231810, between useLogo (2131231809) and vertical_only (2131231811). It
			/// is far from the capitalised UserDefinedPids names.
			/// </summary>
			public const int userdefinedpids_mainlayout = 2131231810;
			
			public const int VehicleEditorMenu_AddVehicle = 2131231294;
			
			public const int VehicleEditorMenu_DeleteVehicle = 2131231295;
			
			public const int VehicleEditorMenu_SelectVehicle = 2131231296;
			
			public const int VehicleEditor_BrakeSpecificFuelConsumptionLabel = 2131231297;
			
			public const int VehicleEditor_BrakeSpecificFuelConsumptionTextWithHelp = 2131231298;
			
			public const int VehicleEditor_BuildNotAvailableExplanationLabel = 2131231299;
			
			public const int VehicleEditor_EngineSizeLabel = 2131231300;
			
			public const int VehicleEditor_EngineSizeTextWithHelp = 2131231301;
			
			public const int VehicleEditor_EnhancedDiagnosticsAvailableCaptionLabel = 2131231302;
			
			public const int VehicleEditor_EnhancedDiagnosticsAvailableLabel = 2131231303;
			
			public const int VehicleEditor_EnhancedNetworkLabel = 2131231304;
			
			public const int VehicleEditor_EnhancedNetworkSelector = 2131231305;
			
			public const int VehicleEditor_EnhancedNetworkViewerButton = 2131231306;
			
			public const int VehicleEditor_FuelCalculationMethodLabel = 2131231307;
			
			public const int VehicleEditor_FuelCalculationMethodSelector = 2131231308;
			
			public const int VehicleEditor_FuelCostPerUnitLabel = 2131231309;
			
			public const int VehicleEditor_FuelCostPerUnitText = 2131231310;
			
			public const int VehicleEditor_FuelTankCapacityLabel = 2131231311;
			
			public const int VehicleEditor_FuelTankCapacityText = 2131231312;
			
			public const int VehicleEditor_FuelTypeLabel = 2131231313;
			
			public const int VehicleEditor_FuelTypeSelector = 2131231314;
			
			public const int VehicleEditor_MainLayout = 2131231315;
			
			public const int VehicleEditor_MakeText = 2131231316;
			
			public const int VehicleEditor_ModelText = 2131231317;
			
			public const int VehicleEditor_NameLabel = 2131231318;
			
			public const int VehicleEditor_NameText = 2131231319;
			
			public const int VehicleEditor_OptionText = 2131231320;
			
			public const int VehicleEditor_PurchaseExtrasButton = 2131231321;
			
			public const int VehicleEditor_PurchaseExtrasLayout = 2131231322;
			
			public const int VehicleEditor_RescanPidsButton = 2131231323;
			
			public const int VehicleEditor_SelectMakeButton = 2131231324;
			
			public const int VehicleEditor_SelectModelButton = 2131231325;
			
			public const int VehicleEditor_SelectOptionButton = 2131231326;
			
			public const int VehicleEditor_SelectYearButton = 2131231327;
			
			public const int VehicleEditor_SupportedPIDsLabel = 2131231328;
			
			public const int VehicleEditor_SupportedPidsLayout = 2131231329;
			
			/// <summary>
			/// C# identifiers are case-sensitive, so SupportedSAEPIDsLabel (2131231330) and
			/// SupportedSaePidsViewerButton (2131231331) must each be written with their own
			/// casing. The same applies to SupportedPIDsLabel (2131231328) and SupportedPidsLayout
			/// (2131231329).
			/// </summary>
			public const int VehicleEditor_SupportedSAEPIDsLabel = 2131231330;
			
			public const int VehicleEditor_SupportedSaePidsViewerButton = 2131231331;
			
			public const int VehicleEditor_VehicleFuelEconomyScaleFactorLabel = 2131231334;
			
			public const int VehicleEditor_VehicleFuelEconomyScaleFactorTextWithHelp = 2131231335;
			
			public const int VehicleEditor_VehicleSpeedScaleFactorLabel = 2131231336;
			
			public const int VehicleEditor_VehicleSpeedScaleFactorTextWithHelp = 2131231337;
			
			public const int VehicleEditor_VehicleTypeLabel = 2131231338;
			
			public const int VehicleEditor_VehicleTypeSelector = 2131231339;
			
			/// <summary>
			/// VINLabel and VINText are declared after VehicleTypeSelector (2131231339), but they
			/// hold 2131231332 and 2131231333, just below VehicleFuelEconomyScaleFactorLabel
			/// (2131231334). By character code, "VI" sorts below "Ve".
			/// </summary>
			public const int VehicleEditor_VINLabel = 2131231332;
			
			public const int VehicleEditor_VINText = 2131231333;
			
			public const int VehicleEditor_VolumetricEfficiencyLabel = 2131231340;
			
			public const int VehicleEditor_VolumetricEfficiencyTextWithHelp = 2131231341;
			
			public const int VehicleEditor_YearText = 2131231342;
			
			public const int VehicleInformationMenu_RefreshItem = 2131231343;
			
			/// <summary>
			/// VehicleInformation_ProgressBar follows VehicleInformationMenu_RefreshItem
			/// (2131231343) at 2131231344, because 'M' sorts below '_'.
			/// </summary>
			public const int VehicleInformation_ProgressBar = 2131231344;
			
			public const int vertical_only = 2131231811;
			
			public const int view_offset_helper = 2131231812;
			
			public const int view_transition = 2131231813;
			
			public const int view_tree_lifecycle_owner = 2131231814;
			
			public const int view_tree_saved_state_registry_owner = 2131231815;
			
			public const int view_tree_view_model_store_owner = 2131231816;
			
			public const int visible = 2131231817;
			
			public const int visible_removing_fragment_view_tag = 2131231818;
			
			public const int west = 2131231819;
			
			public const int wide = 2131231820;
			
			/// <summary>
			/// widget27 is 2131231821, between wide (2131231820) and withText (2131231822). The
			/// digits have no effect on its position here, because "wid" already sorts between
			/// "wide" and "wit".
			/// </summary>
			public const int widget27 = 2131231821;
			
			/// <summary>
			/// withinBounds is declared before withText but holds 2131231823, one above it. By
			/// character code, capital 'T' sorts below 'i'.
			/// </summary>
			public const int withinBounds = 2131231823;
			
			public const int withText = 2131231822;
			
			public const int wrap = 2131231824;
			
			public const int wrap_content = 2131231825;
			
			public const int wrap_content_constrained = 2131231826;
			
			public const int x_left = 2131231827;
			
			public const int x_right = 2131231828;
			
			/// <summary>
			/// zero_corner_chip holds 2131231829, the highest value here. That is 16,251,818 below
			/// int.MaxValue (2,147,483,647), so adding a larger offset to one of these constants
			/// would wrap to a negative number in an unchecked context.
			/// </summary>
			public const int zero_corner_chip = 2131231829;
		}
	}
}
#pragma warning restore 1591
