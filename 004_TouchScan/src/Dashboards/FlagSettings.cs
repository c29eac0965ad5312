namespace Dashboards;

using Android.Content;
using App.Localization;

internal class FlagSettings : PreferenceStore {
    private static readonly string FlagKey;

    internal bool IsFlagSet {
        get {
            return GetBool(FlagSettings.FlagKey, false);
        }
        set {
            PutBool(FlagSettings.FlagKey, value);
        }
    }

    internal FlagSettings(ISharedPreferences preferences) : base(preferences) {
    }

    static FlagSettings() {
        FlagKey = StringTable.DecodeText252();
    }
}
