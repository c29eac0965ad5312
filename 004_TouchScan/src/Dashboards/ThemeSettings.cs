namespace Dashboards;

using System.Collections.Generic;
using Android.Content;
using App.Localization;
using ColorScales;

internal class ThemeSettings : PreferenceStore {
    internal static readonly string ThemeKey;

    internal ThemeSettings(ISharedPreferences preferences) : base(preferences) {}

    internal MapDisplayMode Theme {
        get {
            return ((MapDisplayMode)(this.GetInt(ThemeSettings.ThemeKey, 0)));
        }
        set {
            PutInt(ThemeSettings.ThemeKey, ((int)(value)));
        }
    }

    internal IList<PreferenceItem> BuildThemePreferences() {
        var result = new List<PreferenceItem>();
        result.Add(new EnumPreference<MapDisplayMode>(
            ThemeSettings.ThemeKey,
            this.GetTheme,
            this.SetTheme));
        return result;
    }

    static ThemeSettings() {
        ThemeKey = StringTable.DecodeText240();
    }

    private MapDisplayMode GetTheme() {
        return this.Theme;
    }

    private void SetTheme(MapDisplayMode value) {
        this.Theme = value;
    }
}
