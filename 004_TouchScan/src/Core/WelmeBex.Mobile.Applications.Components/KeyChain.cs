using Android.Content;

namespace WelmeBex.Mobile.Applications.Components
{
    /// <summary>
    /// Keeps values by key in the app's shared settings, across restarts
    /// </summary>
    internal static class KeyChain
    {
        /// <summary> The app's shared settings </summary>
        static ISharedPreferences Store => AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context);

        /// <summary>
        /// Value kept for a key
        /// </summary>
        /// <param name="key">Key</param>
        /// <returns>The value, or null when none is kept</returns>
        internal static string ValueForKey(string key)
        {
            return Store.GetString(key, null);
        }

        /// <summary>
        /// Keep a value for a key
        /// </summary>
        /// <param name="key">Key</param>
        /// <param name="value">Value</param>
        internal static void SetValueForKey(string key, string value)
        {
            Store.Edit().PutString(key, value).Commit();
        }

        /// <summary>
        /// Forget a key and its value
        /// </summary>
        /// <param name="key">Key</param>
        internal static void RemoveValueAndKey(string key)
        {
            Store.Edit().Remove(key).Commit();
        }
    }
}
