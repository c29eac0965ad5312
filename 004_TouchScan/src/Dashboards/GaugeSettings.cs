namespace Dashboards;

using System;
using System.Collections.Generic;
using System.Text;
using Android.Content;
using App.Localization;
using Trips;
using ConfigurationModel;

internal class GaugeSettings : PreferenceStore {
    internal static readonly string IsActiveKey;

    internal static readonly string DisplayModeKey;

    internal static readonly string GaugeLayoutKey;

    internal static readonly string BrightnessKey;

    internal bool IsActive {
        get {
            return GetBool(GaugeSettings.IsActiveKey, true);
        }
        set {
            PutBool(GaugeSettings.IsActiveKey, value);
        }
    }

    internal LoggingStartStopControlMode DisplayMode {
        get {
            var result = default(LoggingStartStopControlMode);
            try {
                result = ((LoggingStartStopControlMode)(System.Enum.Parse(typeof(LoggingStartStopControlMode), this.GetString(GaugeSettings.DisplayModeKey, default(LoggingStartStopControlMode).ToString()))));
            }

            catch {
                return default(LoggingStartStopControlMode);
            }

            return result;
        }
        set {
            this.PutString(GaugeSettings.DisplayModeKey, value.ToString());
        }
    }

    internal LogGpsRecordSaveControl GaugeLayout {
        get {
            return ((LogGpsRecordSaveControl)(this.GetInt(GaugeSettings.GaugeLayoutKey, 0)));
        }
        set {
            PutInt(GaugeSettings.GaugeLayoutKey, ((int)(value)));
        }
    }

    internal LoggingStartStopDelayTime Brightness {
        get {
            return ((LoggingStartStopDelayTime)(this.GetInt(GaugeSettings.BrightnessKey, 100)));
        }
        set {
            PutInt(GaugeSettings.BrightnessKey, ((int)(value)));
        }
    }

    internal IList<PreferenceItem> BuildDisplayPreferences() {
        var result = new List<PreferenceItem>();
        result.Add(new BoolPreference(
            GaugeSettings.IsActiveKey,
            this.GetIsActive,
            this.SetIsActive));
        result.Add(new EnumPreference<LoggingStartStopControlMode>(
            GaugeSettings.DisplayModeKey,
            this.GetDisplayMode,
            this.SetDisplayMode));
        result.Add(new EnumPreference<LogGpsRecordSaveControl>(
            GaugeSettings.GaugeLayoutKey,
            this.GetGaugeLayout,
            this.SetGaugeLayout));
        result.Add(new EnumPreference<LoggingStartStopDelayTime>(
            GaugeSettings.BrightnessKey,
            this.GetBrightness,
            this.SetBrightness));

        return result;
    }

    internal GaugeSettings(ISharedPreferences preferences) : base(preferences) {
    }

    static GaugeSettings() {
        IsActiveKey = StringTable.DecodeText253();
        DisplayModeKey = StringTable.DecodeText254();
        GaugeLayoutKey = StringTable.DecodeText255();
        BrightnessKey = StringTable.DecodeText256();
    }

    private bool GetIsActive() {
        return this.IsActive;
    }

    private void SetIsActive(bool value) {
        this.IsActive = value;
    }

    private LoggingStartStopControlMode GetDisplayMode() {
        return this.DisplayMode;
    }

    private void SetDisplayMode(LoggingStartStopControlMode value) {
        this.DisplayMode = value;
    }

    private LogGpsRecordSaveControl GetGaugeLayout() {
        return this.GaugeLayout;
    }

    private void SetGaugeLayout(LogGpsRecordSaveControl value) {
        this.GaugeLayout = value;
    }

    private LoggingStartStopDelayTime GetBrightness() {
        return this.Brightness;
    }

    private void SetBrightness(LoggingStartStopDelayTime value) {
        this.Brightness = value;
    }
}
