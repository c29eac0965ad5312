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

    internal ProximitySensorInvertedKeyCode DisplayMode {
        get {
            var result = default(ProximitySensorInvertedKeyCode);
            try {
                result = ((ProximitySensorInvertedKeyCode)(System.Enum.Parse(typeof(ProximitySensorInvertedKeyCode), this.GetString(GaugeSettings.DisplayModeKey, default(ProximitySensorInvertedKeyCode).ToString()))));
            }

            catch {
                return default(ProximitySensorInvertedKeyCode);
            }

            return result;
        }
        set {
            this.PutString(GaugeSettings.DisplayModeKey, value.ToString());
        }
    }

    internal ProximitySensorInvertedKeyCount GaugeLayout {
        get {
            return ((ProximitySensorInvertedKeyCount)(this.GetInt(GaugeSettings.GaugeLayoutKey, 0)));
        }
        set {
            PutInt(GaugeSettings.GaugeLayoutKey, ((int)(value)));
        }
    }

    internal ProximitySensorInvertedKeyTimeout Brightness {
        get {
            return ((ProximitySensorInvertedKeyTimeout)(this.GetInt(GaugeSettings.BrightnessKey, 100)));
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
        result.Add(new EnumPreference<ProximitySensorInvertedKeyCode>(
            GaugeSettings.DisplayModeKey,
            this.GetDisplayMode,
            this.SetDisplayMode));
        result.Add(new EnumPreference<ProximitySensorInvertedKeyCount>(
            GaugeSettings.GaugeLayoutKey,
            this.GetGaugeLayout,
            this.SetGaugeLayout));
        result.Add(new EnumPreference<ProximitySensorInvertedKeyTimeout>(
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

    private ProximitySensorInvertedKeyCode GetDisplayMode() {
        return this.DisplayMode;
    }

    private void SetDisplayMode(ProximitySensorInvertedKeyCode value) {
        this.DisplayMode = value;
    }

    private ProximitySensorInvertedKeyCount GetGaugeLayout() {
        return this.GaugeLayout;
    }

    private void SetGaugeLayout(ProximitySensorInvertedKeyCount value) {
        this.GaugeLayout = value;
    }

    private ProximitySensorInvertedKeyTimeout GetBrightness() {
        return this.Brightness;
    }

    private void SetBrightness(ProximitySensorInvertedKeyTimeout value) {
        this.Brightness = value;
    }
}
