/*
 * Hosts the settings screens as preference fragments and manages the work around them. While the
 * activity is started, AppCore.ErrorReporter is attached to a DialogManager. The
 * DirectServiceModeInitiationPreference value is captured at start and compared again at stop. The
 * Export and Import menu items start a SettingsTransferHandler, and OnActivityResult later routes
 * the returned Uri back to that handler by request code.
 */
using System;
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Xamarin.Essentials;
using WelmeBex.Resources.General;
using AndroidX.Preference;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using App.Helpers;
using CommunicationsPreferences;
using Dashboards;

namespace WelmeBex.Mobile.Applications.Settings
{
    [Activity(Label = "Settings", Theme = "@style/Theme.AppCompat")]
    public class SettingsActivity :

        AppCompatActivity
        , PreferenceFragmentCompat.IOnPreferenceStartFragmentCallback
    {
        /// <summary>
        /// Matched against requestCode in OnActivityResult to decide whether a returned Uri is
        /// imported from or exported to.
        /// </summary>
        internal const int ImportRequestCode = 1;
        internal const int ExportRequestCode = 2;

        /// <summary>
        /// Static, so every instance shares it; OnCreate resets it to false each time the activity
        /// is created.
        /// </summary>
        internal static bool IsInitialized = false;
        private DialogManager _dialogManager;
        /// <summary>
        /// Snapshot taken in OnStart so that OnStop can tell whether the preference was changed
        /// while the screen was visible.
        /// </summary>
        private LayoutMode _dbInitial;
        private SettingsTransferHandler _transferHandler;

        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                base.OnCreate(bundle);
                WindowHelper.KeepScreenOn(Window);

                IsInitialized = false;

                _dialogManager = new DialogManager(this);

                SetTitle(Resource.String.SettingsText);
                
                ShowSettingsFragment();
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        protected override void OnStart()
        {
            try
            {
                AppCore.ErrorReporter.Attach(_dialogManager);
                _dbInitial = AppCore.Preferences.GeneralPreferences.DirectServiceModeInitiationPreference;

                TroubleCodeReporter.StartSync(TroubleCodeReporter.ReportLabels.VehicleLabels.VehicleTitle);

                base.OnStart();
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        protected override void OnStop()
        {
            try
            {
                AppCore.ErrorReporter.Detach(_dialogManager);

                //This is to catch changes to Service Mode Initiation Preference
                if (_dbInitial != AppCore.Preferences.GeneralPreferences.DirectServiceModeInitiationPreference && AppCore.Preferences.GeneralPreferences.DirectServiceModeInitiationPreference == LayoutMode.Automatic)
                {
                    // Runs only when the value changed and is now Automatic; a change away from
                    // Automatic, or no change at all, leaves the broadcast codes alone.
                    AppCore.Vehicles.ClearAllBroadcastCodes();
                }

                base.OnStop();
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        protected override void OnDestroy()
        {
            try
            {
                // Errors while disposing are swallowed, so base.OnDestroy is still reached.
                _dialogManager.Dispose();
                _dialogManager = null;
            }
            catch{}

            base.OnDestroy();
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            try
            {
                base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
                // Permission results are passed on to LocationPermissions after the base class has
                // handled them.
                LocationPermissions.OnRequestPermissionsResult(this, requestCode, permissions, grantResults);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        internal void ShowSettingsFragment()
        {
            // The root fragment is added without a back-stack entry, so Back from the root leaves
            // the activity rather than showing an empty container.
            SupportFragmentManager.BeginTransaction().Replace(Android.Resource.Id.Content, new SettingsRootPreferencesFragment()).Commit();
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            base.OnCreateOptionsMenu(menu);
            MenuInflater.Inflate(Resource.Menu.SettingsMenu, menu);
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            try
            {
                int itemId = item.ItemId;

                if (itemId == Resource.Id.SettingsMenu_ExportSettings)
                {
                    // A fresh handler is created for each menu choice and kept in the field so
                    // that OnActivityResult can reach it when the picked Uri comes back.
                    _transferHandler = new SettingsTransferHandler(this);
                    _transferHandler.StartExport();
                    return true;
                }
                else if (itemId == Resource.Id.SettingsMenu_ImportSettings)
                {
                    _transferHandler = new SettingsTransferHandler(this);
                    _transferHandler.StartImport();
                    return true;
                }
                else
                {
                    return base.OnOptionsItemSelected(item);
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }

            // Reached only when an exception was logged, reporting the item as unhandled.
            return false;
        }

        public bool OnPreferenceStartFragment(PreferenceFragmentCompat caller, Preference pref)
        {
            try
            {
                var args = pref.Extras;
                // The fragment class named by the preference's Fragment attribute is created
                // through the factory and given the preference's extras as its arguments.
                var fragment = SupportFragmentManager.FragmentFactory.Instantiate(ClassLoader, pref.Fragment);

                fragment.Arguments = args;

                // Unlike the root, this transaction goes on the back stack, so Back returns to the
                // previous settings screen.
                SupportFragmentManager.BeginTransaction().Replace(Android.Resource.Id.Content, fragment).AddToBackStack(null).Commit();

                return true;
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
            return false;
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            try
            {
                base.OnActivityResult(requestCode, resultCode, data);

                // Canceled results and results without data are ignored, so a dismissed picker
                // neither imports nor exports.
                if (resultCode == Result.Ok)
                {
                    Android.Net.Uri uri = null;

                    if (data != null)
                    {
                        uri = data.Data;
                        // The handler is created here when this activity instance has none stored,
                        // so the result can still be processed.
                        if (_transferHandler == null) _transferHandler = new SettingsTransferHandler(this);
                        if (requestCode == ImportRequestCode)
                        {
                            _transferHandler.ImportFromUri(uri);
                        }
                        else if (requestCode == ExportRequestCode)
                        {
                            _transferHandler.ExportToUri(uri);
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                // Failures here are shown to the user on this activity instead of only being
                // logged, unlike the other handlers in this class.
                AppCore.ErrorReporter.ShowErrorOnActivity(this, exc);
            }
        }
    }
}
