using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using WelmeBex.Mobile.Applications.Settings;

namespace App.Helpers
{
    /// <summary>
    /// The location permissions the app needs for GPS logging, maps and Bluetooth LE discovery: asked for after the
    /// location disclosure screen, and the location tracking started once they are granted.
    /// </summary>
    internal static class LocationPermissions
    {
        internal const int PermissionRequestCode = 0;
        internal const int DisclosureRequestCode = 40000;

        private static readonly string[] Permissions = { Android.Manifest.Permission.AccessFineLocation, Android.Manifest.Permission.AccessCoarseLocation };

        internal static bool AllPermissionsGranted
        {
            get { return Permissions.All(permission => Application.Context.CheckSelfPermission(permission) == Permission.Granted); }
        }

        /// <summary> Whether the user refused the permissions before and should be told why they are needed </summary>
        internal static bool ShouldShowRationale(Activity activity)
        {
            return Permissions.Any(activity.ShouldShowRequestPermissionRationale);
        }

        /// <summary> Asks for the permissions (the system prompt), counting the requests </summary>
        internal static void RequestPermissionsInitial(Activity activity)
        {
            AppCore.Preferences.ConnectionPreferences.LocationPermissionCount++;
            activity.RequestPermissions(Permissions, PermissionRequestCode);
        }

        /// <summary> Explains why the location is needed (connecting over Bluetooth LE), then asks for it </summary>
        internal static void PromptForLocation(Activity activity)
        {
            Prompt(activity, WelmeBex.Resources.General.Strings.LocationPermissionRationaleBleText);
        }

        /// <summary> Explains why the map needs the location, then asks for it </summary>
        internal static void PromptForMapsLocation(Activity activity)
        {
            Prompt(activity, WelmeBex.Resources.General.Strings.LocationPermissionRationaleMapsText);
        }

        private static void Prompt(Activity activity, string rationale)
        {
            if (ShouldShowRationale(activity))
            {
                DialogHelper.ShowOkDialog(activity, rationale, WelmeBex.Resources.General.Strings.LocationPermissionRequiredText, () => RequestPermissionsInitial(activity));
            }
            else
            {
                activity.StartActivityForResult(new Intent(activity, typeof(LocationDisclosureActivity)), DisclosureRequestCode);
            }
        }

        /// <summary> The disclosure screen was accepted: ask for the permissions </summary>
        internal static void OnActivityResult(Activity activity, int requestCode, Result resultCode, Intent data)
        {
            if (requestCode == DisclosureRequestCode && resultCode == Result.Ok)
            {
                RequestPermissionsInitial(activity);
            }
        }

        /// <summary> The permissions were granted: start tracking the location </summary>
        internal static void OnRequestPermissionsResult(Activity activity, int requestCode, string[] permissions, Permission[] grantResults)
        {
            if (requestCode == PermissionRequestCode && grantResults.Length > 0 && grantResults.All(result => result == Permission.Granted))
            {
                AppCore.LocationTracker?.RefreshTracking();
            }
        }
    }
}
