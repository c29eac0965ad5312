namespace Dashboards;

using System;
using System.Collections.Generic;
using System.Text;
using Android.Content;
using App.Localization;
using ApplicationModel;
using ConfigurationModel;
using Trips;

internal class AppSettings : PreferenceStore {
    internal static readonly string ActiveProfileKey;

    internal static readonly string IsEnabledKey;

    internal static readonly string ShowTipsKey;

    internal static readonly string IsMutedKey;

    private static readonly string LaunchCountKey;

    private static readonly string LastFolderKey;

    private static readonly string PageSizeKey;

    private static readonly string HideBadgesKey;

    private static readonly string IsCompactKey;

    private static readonly string AnimateKey;

    private static readonly string SoundKey;

    private static readonly string VibrateKey;

    private static readonly string NotifyKey;

    private static readonly string ConfirmKey;

    internal static readonly string GaugeStyleKey;

    internal static readonly string IsNightModeKey;

    internal static readonly string UseMetricKey;

    internal static readonly string IsLockedKey;

    internal static readonly string ShowMapKey;

    internal static readonly string GaugeSmoothingKey;

    private static readonly string DeltaSpeedStartSpeedKey;

    private static readonly string DeltaSpeedFinishSpeedKey;

    private static readonly string KeepAwakeKey;

    internal static readonly string UseSimpleDashboardKey;

    private static readonly string LastVersionAlertedKey;

    private static readonly string LocationPermissionCountKey;

    internal static readonly string SnapToGridKey;

    internal static readonly string TripContinuationKey;

    private static readonly string RepositionGaugesKey;

    private static readonly string ShowIntroKey;

    private static readonly string LastSyncKey;

    private static readonly string FirstRunKey;

    private static readonly string ShareVehicleDataKey;

    private static readonly string EulaAcceptedVersionKey;

    private static readonly string EnableDebuggingKey;

    private static readonly string HideErrorPopupsKey;

    private static readonly string AutoSaveReportsKey;

    private static readonly string StartInDashboardKey;

    private static readonly string DisableRateMeKey;

    private static readonly string AnonymousUsageMessageDisplayedKey;

    private static readonly string ShowOperationWarningKey;

    private static readonly string LastDashboardKeyKey;

    private static readonly string CurrencySymbolKey;

    private static readonly string PrecisionKey;

    private static readonly string ContentServerAddressKey = "content_server_address";

    internal ApplicationModel.MonitorType ActiveProfile {
        get {
            string text = base.GetString(AppSettings.ActiveProfileKey, string.Empty);
            if (string.IsNullOrEmpty(text)) {
                return MonitorTypes.Standards() [0];
            }

            var mps = MonitorTypes.Parse(text);
            if (mps.Length != 0) {
                foreach (var mileageProcessingSetting in mps) {
                    if (mileageProcessingSetting.GetKey() == text) {
                        return mileageProcessingSetting;
                    }
                }

                return mps [0];
            }

            return MonitorTypes.Standards() [0];
        }

        set {
            if (value != null) {
                this.PutString(AppSettings.ActiveProfileKey, value.GetKey());
            }
        }
    }

    internal bool IsEnabled {
        get {
            return GetBool(AppSettings.IsEnabledKey, false);
        }
        set {
            if (IsEnabled != value) {
                PutBool(AppSettings.IsEnabledKey, value);
                RaiseValueChanged(new BoolChangedEventArgs(value));
            }
        }
    }

    internal bool ShowTips {
        get {
            return GetBool(AppSettings.ShowTipsKey, true);
        }
        set {
            PutBool(AppSettings.ShowTipsKey, value);
        }
    }

    internal bool IsMuted {
        get {
            return GetBool(AppSettings.IsMutedKey, false);
        }
        set {
            PutBool(AppSettings.IsMutedKey, value);
        }
    }

    internal int LaunchCount {
        get {
            return GetInt(AppSettings.LaunchCountKey, 0);
        }
        set {
            PutInt(AppSettings.LaunchCountKey, value);
        }
    }

    internal string LastFolder {
        get {
            return base.GetString(AppSettings.LastFolderKey, string.Empty);
        }
        set {
            PutString(AppSettings.LastFolderKey, value);
        }
    }

    internal int PageSize {
        get {
            return GetInt(AppSettings.PageSizeKey, 0);
        }
        set {
            if (value < 0) {
                throw new ArgumentException(StringTable.DecodeText0322());
            }

            PutInt(AppSettings.PageSizeKey, value);
        }
    }

    internal bool Animate {
        get {
            return GetBool(AppSettings.AnimateKey, true);
        }
        set {
            PutBool(AppSettings.AnimateKey, value);
        }
    }

    internal bool Sound {
        get {
            return GetBool(AppSettings.SoundKey, true);
        }
        set {
            PutBool(AppSettings.SoundKey, value);
        }
    }

    internal bool Vibrate {
        get {
            return GetBool(AppSettings.VibrateKey, true);
        }
        set {
            PutBool(AppSettings.VibrateKey, value);
        }
    }

    internal bool Notify {
        get {
            return GetBool(AppSettings.NotifyKey, true);
        }
        set {
            PutBool(AppSettings.NotifyKey, value);
        }
    }

    internal bool Confirm {
        get {
            return GetBool(AppSettings.ConfirmKey, true);
        }
        set {
            PutBool(AppSettings.ConfirmKey, value);
        }
    }

    internal bool HideBadges {
        get {
            return GetBool(AppSettings.HideBadgesKey, false);
        }
        set {
            PutBool(AppSettings.HideBadgesKey, value);
        }
    }

    internal bool IsCompact {
        get {
            return GetBool(AppSettings.IsCompactKey, false);
        }
        set {
            PutBool(AppSettings.IsCompactKey, value);
        }
    }

    internal bool IsLocked {
        get {
            return GetBool(AppSettings.IsLockedKey, false);
        }
        set {
            PutBool(AppSettings.IsLockedKey, value);
        }
    }

    internal bool KeepAwake {
        get {
            return GetBool(AppSettings.KeepAwakeKey, false);
        }
        set {
            PutBool(AppSettings.KeepAwakeKey, value);
        }
    }

    internal LanguageSelection GaugeStyle {
        get {
            var result = LanguageSelection.Automatic;
            Enum.TryParse(base.GetString(AppSettings.GaugeStyleKey, LanguageSelection.Automatic.ToString()), out result);

            return result;
        }
        set {
            this.PutString(AppSettings.GaugeStyleKey, value.ToString());
        }
    }

    internal bool IsNightMode {
        get {
            return GetBool(AppSettings.IsNightModeKey, false);
        }
        set {
            PutBool(AppSettings.IsNightModeKey, value);
        }
    }

    internal bool UseMetric {
        get {
            return GetBool(AppSettings.UseMetricKey, false);
        }
        set {
            PutBool(AppSettings.UseMetricKey, value);
        }
    }

    internal bool ShowMap {
        get {
            return GetBool(AppSettings.ShowMapKey, false);
        }
        set {
            PutBool(AppSettings.ShowMapKey, value);
        }
    }

    public int DeltaSpeedStartSpeed {
        get {
            return GetInt(AppSettings.DeltaSpeedStartSpeedKey, 0);
        }
        set {
            PutInt(AppSettings.DeltaSpeedStartSpeedKey, value);
        }
    }

    public int DeltaSpeedFinishSpeed {
        get {
            return GetInt(AppSettings.DeltaSpeedFinishSpeedKey, 60);
        }
        set {
            PutInt(AppSettings.DeltaSpeedFinishSpeedKey, value);
        }
    }

    public PanelTheme DashboardGaugeSmoothing {
        get {
            var result = PanelTheme.Low;
            Enum.TryParse(base.GetString(AppSettings.GaugeSmoothingKey, PanelTheme.Low.ToString()), out result);

            return result;
        }
        set {
            this.PutString(AppSettings.GaugeSmoothingKey, value.ToString());
        }
    }

    public bool UseSimpleDashboardManagement {
        get {
            return GetBool(AppSettings.UseSimpleDashboardKey, true);
        }
        set {
            PutBool(AppSettings.UseSimpleDashboardKey, value);
        }
    }

    public GridSnapMode DashboardSnapToGrid {
        get {
            return ((GridSnapMode)this.GetInt(AppSettings.SnapToGridKey, 1));
        }
        set {
            PutInt(AppSettings.SnapToGridKey, ((int)(value)));
        }
    }

    public bool DashboardRepositionGaugesInLandscapeView {
        get {
            return GetBool(AppSettings.RepositionGaugesKey, true);
        }
        set {
            PutBool(AppSettings.RepositionGaugesKey, value);
        }
    }

    public string LastVersionAlerted {
        get {
            return base.GetString(AppSettings.LastVersionAlertedKey, string.Empty);
        }
        set {
            PutString(AppSettings.LastVersionAlertedKey, value);
        }
    }

    public int LocationPermissionCount {
        get {
            return GetInt(AppSettings.LocationPermissionCountKey, 0);
        }
        set {
            PutInt(AppSettings.LocationPermissionCountKey, value);
        }
    }

    public TripContinuationTime TripContinuationTime {
        get {
            return ((TripContinuationTime)(this.GetInt(AppSettings.TripContinuationKey, 0)));
        }
        set {
            PutInt(AppSettings.TripContinuationKey, ((int)(value)));
        }
    }

    internal event EventHandler<BoolChangedEventArgs> ValueChanged;

    internal void RaiseValueChanged(BoolChangedEventArgs args) {
        EventHandler<BoolChangedEventArgs> head = this.ValueChanged;
        if (head == null) {
            return;
        }

        head(this, args);
    }

    internal System.Collections.Generic.IList<PreferenceItem> BuildPreferences() {
        var result = new List<PreferenceItem>();
        result.Add(new PreferenceItem() {
            Key = AppSettings.ActiveProfileKey,
            Getter = this.ReadActiveProfile,
            Setter = this.WriteActiveProfile
        });
        result.Add(new BoolPreference(AppSettings.IsEnabledKey, this.GetIsEnabled, this.SetIsEnabled));
        result.Add(new BoolPreference(AppSettings.ShowTipsKey, this.GetShowTips, this.SetShowTips));
        result.Add(new BoolPreference(AppSettings.IsMutedKey, this.GetIsMuted, this.SetIsMuted));
        result.Add(new BoolPreference(AppSettings.HideBadgesKey, this.GetHideBadges, this.SetHideBadges));
        result.Add(new BoolPreference(AppSettings.UseSimpleDashboardKey, this.GetUseSimpleDashboard, this.SetUseSimpleDashboard));
        result.Add(new EnumPreference<LanguageSelection>(AppSettings.GaugeStyleKey, this.GetGaugeStyle, this.SetGaugeStyle));
        result.Add(new BoolPreference(AppSettings.UseMetricKey, this.GetUseMetric, this.SetUseMetric));
        result.Add(new BoolPreference(AppSettings.IsNightModeKey, this.GetIsNightMode, this.SetIsNightMode));
        result.Add(new BoolPreference(AppSettings.IsLockedKey, this.GetIsLocked, this.SetIsLocked));
        result.Add(new IntPreference(AppSettings.DeltaSpeedStartSpeedKey, this.GetDeltaSpeedStartSpeed, this.SetDeltaSpeedStartSpeed));
        result.Add(new IntPreference(AppSettings.DeltaSpeedFinishSpeedKey, this.GetDeltaSpeedFinishSpeed, this.SetDeltaSpeedFinishSpeed));
        result.Add(new EnumPreference<PanelTheme>(AppSettings.GaugeSmoothingKey, this.GetGaugeSmoothing, this.SetGaugeSmoothing));
        result.Add(new BoolPreference(AppSettings.KeepAwakeKey, this.GetKeepAwake, this.SetKeepAwake));
        result.Add(new PreferenceItem {
            Key = AppSettings.LastVersionAlertedKey,
            Getter = this.ReadLastVersionAlerted,
            Setter = this.WriteLastVersionAlerted,
        });
        result.Add(new IntPreference(
            AppSettings.SnapToGridKey,
            this.GetSnapToGrid,
            this.SetSnapToGrid));
        result.Add(new IntPreference(
            AppSettings.TripContinuationKey,
            this.GetTripContinuation,
            this.SetTripContinuation));
        result.Add(new BoolPreference(
            AppSettings.RepositionGaugesKey,
            this.GetRepositionGauges,
            this.SetRepositionGauges));
        result.Add(new BoolPreference(
            AppSettings.AnimateKey,
            this.GetAnimate,
            null));
        result.Add(new BoolPreference(
            AppSettings.SoundKey,
            this.GetSound,
            null));
        result.Add(new BoolPreference(
            AppSettings.VibrateKey,
            this.GetVibrate,
            null));
        result.Add(new BoolPreference(
            AppSettings.NotifyKey,
            this.GetNotify,
            null));
        result.Add(new BoolPreference(
            AppSettings.ConfirmKey,
            this.GetConfirm,
            null));
        result.Add(new BoolPreference(
            AppSettings.IsCompactKey,
            this.GetIsCompact,
            null));
        result.Add(new BoolPreference(
            AppSettings.ShowMapKey,
            this.GetShowMap,
            null));
        result.Add(new IntPreference(
            AppSettings.PageSizeKey,
            this.GetPageSize,
            null));
        result.Add(new BoolPreference(AppSettings.ShareVehicleDataKey, this.GetShareVehicleData, this.SetShareVehicleData));
        result.Add(new BoolPreference(AppSettings.EnableDebuggingKey, this.GetEnableDebugging, this.SetEnableDebugging));
        result.Add(new BoolPreference(AppSettings.HideErrorPopupsKey, this.GetHideErrorPopups, this.SetHideErrorPopups));
        result.Add(new BoolPreference(AppSettings.AutoSaveReportsKey, this.GetAutoSaveReports, this.SetAutoSaveReports));
        result.Add(new BoolPreference(AppSettings.StartInDashboardKey, this.GetStartInDashboard, this.SetStartInDashboard));
        result.Add(new BoolPreference(AppSettings.ShowOperationWarningKey, this.GetShowOperationWarning, this.SetShowOperationWarning));
        result.Add(new PreferenceItem {
            Key = AppSettings.CurrencySymbolKey,
            Getter = this.ReadCurrencySymbol,
            Setter = this.WriteCurrencySymbol,
        });
        result.Add(new IntPreference(AppSettings.PrecisionKey, this.GetPrecision, this.SetPrecision));
        result.AddRange(this.EmptyPreferenceList());

        return result;
    }

    internal AppSettings(ISharedPreferences preferences) : base(preferences) {
    }

    internal bool ShowIntro {
        get {
            return GetBool(AppSettings.ShowIntroKey, false);
        }
        set {
            PutBool(AppSettings.ShowIntroKey, value);
        }
    }

    internal string LastSync {
        get {
            return base.GetString(AppSettings.LastSyncKey, string.Empty);
        }
        set {
            PutString(AppSettings.LastSyncKey, value);
        }
    }

    internal bool FirstRun {
        get {
            return GetBool(AppSettings.FirstRunKey, false);
        }
        set {
            PutBool(AppSettings.FirstRunKey, value);
        }
    }

    internal bool ShareVehicleData {
        get {
            return GetBool(AppSettings.ShareVehicleDataKey, true);
        }
        set {
            PutBool(AppSettings.ShareVehicleDataKey, value);
        }
    }

    internal int EulaAcceptedVersion {
        get {
            return GetInt(AppSettings.EulaAcceptedVersionKey, 0);
        }
        set {
            PutInt(AppSettings.EulaAcceptedVersionKey, value);
        }
    }

    internal bool EnableDebugging {
        get {
            return GetBool(AppSettings.EnableDebuggingKey, false);
        }
        set {
            PutBool(AppSettings.EnableDebuggingKey, value);
        }
    }

    internal bool HideErrorPopups {
        get {
            return GetBool(AppSettings.HideErrorPopupsKey, false);
        }
        set {
            PutBool(AppSettings.HideErrorPopupsKey, value);
        }
    }

    internal bool AutoSaveReports {
        get {
            return GetBool(AppSettings.AutoSaveReportsKey, false);
        }
        set {
            PutBool(AppSettings.AutoSaveReportsKey, value);
        }
    }

    internal bool StartInDashboard {
        get {
            return GetBool(AppSettings.StartInDashboardKey, false);
        }
        set {
            PutBool(AppSettings.StartInDashboardKey, value);
        }
    }

    internal bool DisableRateMe {
        get {
            return GetBool(AppSettings.DisableRateMeKey, false);
        }
        set {
            PutBool(AppSettings.DisableRateMeKey, value);
        }
    }

    internal bool IsAnonymousUsageMessageDisplayed {
        get {
            return GetBool(AppSettings.AnonymousUsageMessageDisplayedKey, false);
        }
        set {
            PutBool(AppSettings.AnonymousUsageMessageDisplayedKey, value);
        }
    }

    internal bool ShowOperationWarning {
        get {
            return GetBool(AppSettings.ShowOperationWarningKey, true);
        }
        set {
            PutBool(AppSettings.ShowOperationWarningKey, value);
        }
    }

    internal string LastDashboardKey {
        get {
            return base.GetString(AppSettings.LastDashboardKeyKey, string.Empty);
        }
        set {
            PutString(AppSettings.LastDashboardKeyKey, value);
        }
    }

    internal string CurrencySymbol {
        get {
            return base.GetString(AppSettings.CurrencySymbolKey, System.Globalization.NumberFormatInfo.CurrentInfo.CurrencySymbol);
        }
        set {
            PutString(AppSettings.CurrencySymbolKey, value);
        }
    }

    internal int Precision {
        get {
            return GetInt(AppSettings.PrecisionKey, 2);
        }
        set {
            PutInt(AppSettings.PrecisionKey, value);
        }
    }

    /// <summary>
    /// The add-on content server the content requests go to (scheme, host and port, e.g. http://127.0.0.1:5080); empty:
    /// the server the requests name.
    /// </summary>
    internal string ContentServerAddress {
        get {
            return base.GetString(AppSettings.ContentServerAddressKey, string.Empty);
        }
        set {
            PutString(AppSettings.ContentServerAddressKey, value);
        }
    }

    internal IList<PreferenceItem> EmptyPreferenceList() {
        return new List<PreferenceItem>(0);
    }

    static AppSettings() {
        ActiveProfileKey = StringTable.DecodeText257();
        IsEnabledKey = StringTable.DecodeText0012();
        ShowTipsKey = StringTable.DecodeText0022();
        IsMutedKey = StringTable.DecodeText0032();
        LaunchCountKey = StringTable.DecodeText0042();
        LastFolderKey = StringTable.DecodeText0052();
        PageSizeKey = StringTable.DecodeText0062();
        HideBadgesKey = StringTable.DecodeText0072();
        IsCompactKey = StringTable.DecodeText0082();
        AnimateKey = StringTable.DecodeText0092();
        SoundKey = StringTable.DecodeText0102();
        VibrateKey = StringTable.DecodeText0112();
        NotifyKey = StringTable.DecodeText0122();
        ConfirmKey = StringTable.DecodeText0132();
        GaugeStyleKey = StringTable.DecodeText0142();
        IsNightModeKey = StringTable.DecodeText0152();
        UseMetricKey = StringTable.DecodeText0162();
        IsLockedKey = StringTable.DecodeText0172();
        ShowMapKey = StringTable.DecodeText0182();
        GaugeSmoothingKey = StringTable.DecodeText0192();
        DeltaSpeedStartSpeedKey = StringTable.DecodeText0202();
        DeltaSpeedFinishSpeedKey = StringTable.DecodeText0212();
        KeepAwakeKey = StringTable.DecodeText0222();
        UseSimpleDashboardKey = StringTable.DecodeText0232();
        LastVersionAlertedKey = StringTable.DecodeText0242();
        LocationPermissionCountKey = StringTable.DecodeText0252();
        SnapToGridKey = StringTable.DecodeText0262();
        TripContinuationKey = StringTable.DecodeText0272();
        RepositionGaugesKey = StringTable.DecodeText0282();
        ShowIntroKey = StringTable.DecodeText0292();
        LastSyncKey = StringTable.DecodeText0302();
        FirstRunKey = StringTable.DecodeText0312();
        ShareVehicleDataKey = StringTable.DecodeText2492();
        EulaAcceptedVersionKey = StringTable.DecodeText2502();
        EnableDebuggingKey = StringTable.DecodeText2512();
        HideErrorPopupsKey = StringTable.DecodeText2522();
        AutoSaveReportsKey = StringTable.DecodeText2532();
        StartInDashboardKey = StringTable.DecodeText2542();
        DisableRateMeKey = StringTable.DecodeText2552();
        AnonymousUsageMessageDisplayedKey = StringTable.DecodeText2562();
        ShowOperationWarningKey = StringTable.DecodeText2572();
        LastDashboardKeyKey = StringTable.DecodeText2582();
        CurrencySymbolKey = StringTable.DecodeText2592();
        PrecisionKey = StringTable.DecodeText2602();
    }

    private string ReadActiveProfile() {
        return base.GetString(AppSettings.ActiveProfileKey, string.Empty);
    }

    private void WriteActiveProfile(string value) {
        this.PutString(AppSettings.ActiveProfileKey, value);
    }

    private bool GetIsEnabled() {
        return this.IsEnabled;
    }

    private void SetIsEnabled(bool value) {
        this.IsEnabled = value;
    }

    private bool GetShowTips() {
        return this.ShowTips;
    }

    private void SetShowTips(bool value) {
        this.ShowTips = value;
    }

    private bool GetIsMuted() {
        return this.IsMuted;
    }

    private void SetIsMuted(bool value) {
        this.IsMuted = value;
    }

    private bool GetHideBadges() {
        return this.HideBadges;
    }

    private void SetHideBadges(bool value) {
        this.HideBadges = value;
    }

    private bool GetUseSimpleDashboard() {
        return this.UseSimpleDashboardManagement;
    }

    private void SetUseSimpleDashboard(bool value) {
        if (value) {
            return;
        }

        this.UseSimpleDashboardManagement = value;
    }

    private LanguageSelection GetGaugeStyle() {
        return this.GaugeStyle;
    }

    private void SetGaugeStyle(LanguageSelection value) {
        this.GaugeStyle = value;
    }

    private bool GetUseMetric() {
        return this.UseMetric;
    }

    private void SetUseMetric(bool value) {
        this.UseMetric = value;
    }

    private bool GetIsNightMode() {
        return this.IsNightMode;
    }

    private void SetIsNightMode(bool value) {
        this.IsNightMode = value;
    }

    private bool GetIsLocked() {
        return this.IsLocked;
    }

    private void SetIsLocked(bool value) {
        this.IsLocked = value;
    }

    private int GetDeltaSpeedStartSpeed() {
        return this.DeltaSpeedStartSpeed;
    }

    private void SetDeltaSpeedStartSpeed(int value) {
        this.DeltaSpeedStartSpeed = value;
    }

    private int GetDeltaSpeedFinishSpeed() {
        return this.DeltaSpeedFinishSpeed;
    }

    private void SetDeltaSpeedFinishSpeed(int value) {
        this.DeltaSpeedFinishSpeed = value;
    }

    private PanelTheme GetGaugeSmoothing() {
        return this.DashboardGaugeSmoothing;
    }

    private void SetGaugeSmoothing(PanelTheme value) {
        this.DashboardGaugeSmoothing = value;
    }

    private bool GetKeepAwake() {
        return this.KeepAwake;
    }

    private void SetKeepAwake(bool value) {
        this.KeepAwake = value;
    }

    private string ReadLastVersionAlerted() {
        return base.GetString(AppSettings.LastVersionAlertedKey, string.Empty);
    }

    private void WriteLastVersionAlerted(string value) {
        this.PutString(AppSettings.LastVersionAlertedKey, value);
    }

    private int GetSnapToGrid() {
        return ((int)(this.DashboardSnapToGrid));
    }

    private void SetSnapToGrid(int value) {
        this.DashboardSnapToGrid = ((GridSnapMode)(value));
    }

    private int GetTripContinuation() {
        return ((int)(this.TripContinuationTime));
    }

    private void SetTripContinuation(int value) {
        this.TripContinuationTime = ((TripContinuationTime)(value));
    }

    private bool GetRepositionGauges() {
        return this.DashboardRepositionGaugesInLandscapeView;
    }

    private void SetRepositionGauges(bool value) {
        this.DashboardRepositionGaugesInLandscapeView = value;
    }

    private bool GetAnimate() {
        return this.Animate;
    }

    private bool GetSound() {
        return this.Sound;
    }

    private bool GetVibrate() {
        return this.Vibrate;
    }

    private bool GetNotify() {
        return this.Notify;
    }

    private bool GetConfirm() {
        return this.Confirm;
    }

    private bool GetIsCompact() {
        return this.IsCompact;
    }

    private bool GetShowMap() {
        return this.ShowMap;
    }

    private int GetPageSize() {
        return this.PageSize;
    }

    private bool GetShareVehicleData() {
        return this.ShareVehicleData;
    }

    private void SetShareVehicleData(bool value) {
        this.ShareVehicleData = value;
    }

    private bool GetEnableDebugging() {
        return this.EnableDebugging;
    }

    private void SetEnableDebugging(bool value) {
        this.EnableDebugging = value;
    }

    private bool GetHideErrorPopups() {
        return this.HideErrorPopups;
    }

    private void SetHideErrorPopups(bool value) {
        this.HideErrorPopups = value;
    }

    private bool GetAutoSaveReports() {
        return this.AutoSaveReports;
    }

    private void SetAutoSaveReports(bool value) {
        this.AutoSaveReports = value;
    }

    private bool GetStartInDashboard() {
        return this.StartInDashboard;
    }

    private void SetStartInDashboard(bool value) {
        this.StartInDashboard = value;
    }

    private bool GetShowOperationWarning() {
        return this.ShowOperationWarning;
    }

    private void SetShowOperationWarning(bool value) {
        this.ShowOperationWarning = value;
    }

    private string ReadCurrencySymbol() {
        return this.CurrencySymbol;
    }

    private void WriteCurrencySymbol(string value) {
        this.CurrencySymbol = value;
    }

    private int GetPrecision() {
        return this.Precision;
    }

    private void SetPrecision(int value) {
        this.Precision = value;
    }
}
