using Android.OS;

namespace App.Helpers
{
    /// <summary>
    /// The Android version the app runs on
    /// </summary>
    internal static class AndroidVersion
    {
        /// <summary> Android 7.0 (Nougat) or later: files are shared through content URIs </summary>
        internal static bool IsNougatOrLater => Build.VERSION.SdkInt >= BuildVersionCodes.N;
    }
}
