using Android.App;
using Dashboards;

namespace App.Helpers
{
    /// <summary>
    /// Applies the display preferences to the app's screens (AppCore.SettingsService): the screen shown in front
    /// keeps the device awake when the user asked for it.
    /// </summary>
    internal class TipsManager
    {
        private readonly AppSettings2 preferences;
        private Activity foregroundActivity;

        internal TipsManager(AppSettings2 preferences)
        {
            this.preferences = preferences;
        }

        internal void ApplyToActivity(Activity activity)
        {
            if (activity?.Window != null && preferences.ConnectionPreferences.KeepAwake)
            {
                WindowHelper.SetKeepScreenOn(activity, activity.Window);
            }
        }

        internal void RegisterForegroundApplication(Activity activity)
        {
            foregroundActivity = activity;
            ApplyToActivity(activity);
        }

        /// <summary> Applies the preferences to a screen that is shown before the app's own were set up </summary>
        internal void EnsureLoaded(Activity activity)
        {
            if (foregroundActivity != activity)
            {
                RegisterForegroundApplication(activity);
            }
        }
    }
}
