namespace Dashboards;

using Android.Content;

internal abstract class PreferenceStore {
    private Android.Content.ISharedPreferences preferences;

    internal PreferenceStore(ISharedPreferences preferences) {
        this.preferences = preferences;
    }

    protected string GetString(string key, string defaultValue) {
        return this.preferences.GetString(key, defaultValue);
    }

    protected void PutString(string key, string value) {
        ISharedPreferencesEditor editor = this.preferences.Edit();

        editor.PutString(key, value);
        editor.Commit();
    }

    protected int GetInt(string key, int defaultValue) {
        return this.preferences.GetInt(key, defaultValue);
    }

    protected void PutInt(string key, int value) {
        ISharedPreferencesEditor editor = this.preferences.Edit();

        editor.PutInt(key, value);
        editor.Commit();
    }

    protected bool GetBool(string key, bool defaultValue) {
        return this.preferences.GetBoolean(key, defaultValue);
    }

    protected void PutBool(string key, bool value) {
        ISharedPreferencesEditor editor = this.preferences.Edit();

        editor.PutBoolean(key, value);
        editor.Commit();
    }
}
