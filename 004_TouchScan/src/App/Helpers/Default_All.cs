using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using App.Localization;
using WelmeBex.Mobile.Applications;
using WelmeBex.Mobile.Applications.Settings;
using WelmeBex.Resources.General;

namespace App.Helpers
{
    using Strings = WelmeBex.Resources.General.Strings;

    /// <summary>
    /// Helper class for launching new intents
    /// </summary>
    internal static class WebviewLauncher

    {
        /// <summary>
        /// Launches webview activity
        /// </summary>
        /// <param name="context">Context</param>
        internal static void OpenWebview(Context context)
        {
            Intent intent = new Intent(context, typeof(WebviewActivity));
            intent.PutExtra(WebviewActivity.TitleExtraKey, 2131689529);
            intent.PutExtra(WebviewActivity.UrlExtraKey, StringTable.DecodeText151());
            context.StartActivity(intent);
        }
    }

    /// <summary>
    /// Helper class for validating the required BT stacks
    /// </summary>
    internal static class BluetoothHelper
    {
        /// <summary>
        /// Required version
        /// </summary>
        internal const int RequiredVersion = 1;

        /// <summary>
        /// Validate Bluetooth device
        /// </summary>
        internal static bool IsBluetoothSupported => Android.Bluetooth.BluetoothAdapter.DefaultAdapter != null;
        
        /// <summary>
        /// Validate bluetooth connection status
        /// </summary>
        internal static bool IsBluetoothEnabled => Android.Bluetooth.BluetoothAdapter.DefaultAdapter?.IsEnabled ?? false;
        
        /// <summary>
        /// Gets an activity result enabling bluetooth (if it can be)
        /// </summary>
        /// <param name="activity">Activity requesting bluetooth</param>
        /// <param name="launcher">Activity launcher</param>
        /// <returns>True if a request to enable Bluetooth was launched</returns>
        internal static bool RequestEnableBluetooth(Android.App.Activity activity, AndroidX.Activity.Result.ActivityResultLauncher launcher)
        {
            if (Android.Bluetooth.BluetoothAdapter.DefaultAdapter is Android.Bluetooth.BluetoothAdapter btStack && !btStack.IsEnabled)
            {
                Intent intentBtEnabled = new Intent(StringTable.DecodeText150());
                launcher.Launch(intentBtEnabled);
                return true;
            }
            return false;
        }
        
        /// <summary>
        /// Gets the registered bluetooth devices
        /// </summary>
        /// <param name="context">Context</param>
        /// <returns>Collection of registered bluetooth devices</returns>
        internal static System.Collections.Generic.ICollection<Android.Bluetooth.BluetoothDevice> GetBondedDevices(Context context)
        {
            if (Android.Bluetooth.BluetoothAdapter.DefaultAdapter is Android.Bluetooth.BluetoothAdapter bluetoothStack)
            {
                return bluetoothStack.BondedDevices;
            }
            return new System.Collections.Generic.List<Android.Bluetooth.BluetoothDevice>();
        }

        /// <summary>
        /// Cast to common interface
        /// </summary>
        /// <param name="bluetoothDevices">Bluetooth devices</param>
        /// <returns>Common collection interface</returns>
        internal static System.Collections.Generic.ICollection<Android.Bluetooth.BluetoothDevice> AsDeviceCollection(System.Collections.Generic.ICollection<Android.Bluetooth.BluetoothDevice> bluetoothDevices)
        {
            return bluetoothDevices;
        }
    }
    /// <summary>
    /// Helper class for manipulating the screen
    /// </summary>
    internal static class WindowHelper
    {
        /// <summary>
        /// Utility function to check if orientation is landscape
        /// </summary>
        /// <param name="display">Current display</param>
        /// <returns>True if orientation is landscape</returns>
        internal static bool IsLandscape(Display display)
        {
            var size = new Android.Graphics.Point();
            display.GetSize(size);
            return size.X > size.Y;
        }

        /// <summary>
        /// Utility function to check if the orientation is landscape by dimensions
        /// as well as whether or not the device is inherently landscape
        /// </summary>
        /// <param name="display">Current display</param>
        /// <param name="isLandscape">Whether the orientation is landscape</param>
        /// <param name="isInherentlyLandscape">Whether the display is rotated by 90 or 270 degrees</param>
        internal static void GetRotationInfo(Display display, out bool isLandscape, out bool isInherentlyLandscape)
        {
            SurfaceOrientation rotation = display.Rotation;
            isLandscape = IsLandscape(display);

            isInherentlyLandscape = rotation == SurfaceOrientation.Rotation90 || rotation == SurfaceOrientation.Rotation270;
            if (isInherentlyLandscape)
            {
                isLandscape = !isLandscape;
            }
        }

        /// <summary>
        /// Set fullscreen flag and, if preferred, the flag for keeping device screen on
        /// </summary>
        /// <param name="window">Window</param>
        internal static void KeepScreenOn(Android.Views.Window window)
        {
            window.AddFlags(WindowManagerFlags.Fullscreen);
            if (AppCore.Preferences.ConnectionPreferences.KeepAwake)
            {
                window.AddFlags(WindowManagerFlags.KeepScreenOn);
            }
        }

        /// <summary>
        /// Check if Android window has flag for keeping screen on
        /// </summary>
        internal static bool IsKeepScreenOn(Android.Views.Window window)
        {
            return ((int)window.Attributes.Flags & (int)WindowManagerFlags.KeepScreenOn) != 0;
        }

        /// <summary>
        /// Set Android activity to keep screen on
        /// </summary>
        /// <param name="activity">Current activity</param>
        /// <param name="window">Current window</param>
        internal static void SetKeepScreenOn(Android.App.Activity activity, Android.Views.Window window)
        {
            ThreadHelper.RunOnUiThreadGuarded(activity, () =>
            {
                window.AddFlags(WindowManagerFlags.KeepScreenOn);
            });
        }

        /// <summary>
        /// Allow Android activity to turn screen off
        /// </summary>
        /// <param name="activity">Current activity</param>
        /// <param name="window">Current window</param>
        internal static void ClearKeepScreenOn(Android.App.Activity activity, Android.Views.Window window)
        {
            ThreadHelper.RunOnUiThreadGuarded(activity, () =>
            {
                window.ClearFlags(WindowManagerFlags.KeepScreenOn);
            });
        }

        /// <summary>
        /// Gets the current size of fonts on the device relative to normal viewing size
        /// </summary>
        internal static float GetScaledDensity(Context context)
        {
            float scale = 1f;
            try
            {
                using (Android.Views.IWindowManager window = context.GetSystemService(StringTable.DecodeText149()).JavaCast<Android.Views.IWindowManager>())
                using (Android.Util.DisplayMetrics displayMetrics = new Android.Util.DisplayMetrics())
                {
                    window.DefaultDisplay.GetMetrics(displayMetrics);
                    scale = displayMetrics.ScaledDensity;
                }
            }
            catch {}
            return scale;
        }

        /// <summary>
        /// Prepares text for correct display when the device
        /// uses a right-to-left layout direction
        /// </summary>
        /// <param name="text">Text to be manipulated</param>
        /// <returns>Text prepared for display</returns>
        internal static string AddDirectionMark(string text)
        {
            // Right-to-Left symbol below
            const char RTLHOSTCHAR = (char)0x200F;

            // If the device's layout direction is R to L and the text doesn't already start with
            // the R to L symbol, insert the R to L mark at the head.
            if (
                Android.OS.Build.VERSION.SdkInt >= Android.OS.BuildVersionCodes.JellyBeanMr1
                && Android.App.Application.Context.Resources.Configuration.LayoutDirection == Android.Views.LayoutDirection.Rtl
                && !string.IsNullOrEmpty(text)
                && text[0] != RTLHOSTCHAR
                )
            {
                return StringTable.DecodeText148() + text;
            }
            return text;
        }
    }
    /// <summary>
    /// Helper class for the terms of use
    /// </summary>
    internal static class TermsHelper
    {
        /// <summary>
        /// Helper function for loading the EULA File
        /// </summary>
        internal static string ReadAcceptanceText(Context context)
        {
            using (var inputStream = context.Assets.Open(eulaFile))
            using (var streamReader = new System.IO.StreamReader(inputStream))
            {
                return streamReader.ReadToEnd();
            }
        }

        /// <summary>
        /// Version of the EULA that has to be accepted
        /// </summary>
        internal static readonly int CurrentTermsVersion;

        /// <summary>
        /// A file that contains the EULA
        /// </summary>
        private static readonly string eulaFile;
        
        /// <summary>
        /// Show EULA
        /// </summary>
        /// <param name="activity">Current activity</param>
        /// <param name="dialogProvider">Dialog provider</param>
        /// <returns>True if the EULA dialog was shown and waits for the user</returns>
        internal static bool ShowTermsIfNeeded(Android.App.Activity activity, IDialogPresenter dialogProvider)
        {
            Android.Content.Context context = activity;
            bool pauseForInput = false;

            // Check if user has showed their acceptance
            if (AppCore.Preferences.ConnectionPreferences.EulaAcceptedVersion != CurrentTermsVersion)
            {
                pauseForInput = true;
                AlertDialog.Builder dialogBuilder = new AlertDialog.Builder(context);
                var inflater = (LayoutInflater)context.GetSystemService(StringTable.DecodeText013());
                View view = inflater.Inflate(2131427357, null);
                TextView eulaTextView = view.FindViewById<TextView>(2131230729);
                eulaTextView.SetText(ReadAcceptanceText(context), TextView.BufferType.Normal);
                dialogBuilder.SetView(view);
                dialogBuilder.SetPositiveButton(Strings.AcceptText, OKButton);
                dialogBuilder.SetNegativeButton(Strings.DoNotAcceptText, delegate(object sender, DialogClickEventArgs args) { StaticApplication.ShowShutdownDialog(activity); });
                var dialog = dialogBuilder.Show();
                dialog.SetCancelable(false);
                dialog.Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
            }

            return pauseForInput;
        }

        /// <summary>
        /// Ok button delegate to close the EULA dialog
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="args">Dialog event args</param>
        static void OKButton(object sender, DialogClickEventArgs args)
        {
            try
            {
                AppCore.Preferences.ConnectionPreferences.EulaAcceptedVersion = CurrentTermsVersion;
                AlertDialog dialog = (AlertDialog)sender;
                dialog.Dismiss();
                dialog.Dispose();
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        static TermsHelper()
        {
            CurrentTermsVersion = 5;
            eulaFile = StringTable.DecodeText147();
        }
    }
    /// <summary>
    /// Helper class for sharing log files
    /// </summary>
    internal static class ShareFileShortcut
    {
        /// <summary>
        /// Share a file with default app share tool
        /// </summary>
        /// <param name="context">Context</param>
        /// <param name="fileToSharePath">File path to share</param>
        internal static void ShareFile(Context context, string fileToSharePath)
        {
            FileSharing.ShareFile(context, fileToSharePath, string.Format(StringTable.DecodeText145(), AppCore.ProductName), StringTable.DecodeText146());
        }
    }
    /// <summary>
    /// Helper class for sharing files
    /// </summary>
    internal static class FileSharing
    {
        /// <summary>
        /// Share a file with default app share tool
        /// </summary>
        /// <param name="context">Context</param>
        /// <param name="fileToSharePath">File path to share</param>
        /// <param name="title">Title for sent email</param>
        /// <param name="mimeType">MIME-type for sent email</param>
        internal static void ShareFile(Context context, string fileToSharePath, string title, string mimeType)
        {
            if (!string.IsNullOrEmpty(fileToSharePath))
            {
                if (DropboxProvider.Tag.IsEnabled)
                {
                    string[] choiceArray = { StringTable.DecodeText143(), StringTable.DecodeText144() };
                    new AlertDialog.Builder(context)
                        .SetTitle(Strings.SelectAnOptionText)
                        .SetItems(choiceArray, delegate (object sender, DialogClickEventArgs args)
                        {
                            try
                            {
                                if (args.Which == 0)
                                {
                                    ShareDefaultFile(context, fileToSharePath, title, mimeType);
                                }
                                else if (args.Which == 1)
                                {
                                    Toast.MakeText(context, StringTable.ReadTextBlock060(), ToastLength.Long).Show();
                                    SharedThreadedSyncFile(fileToSharePath);
                                }
                            }
                            catch (Exception ex)
                            {
                                AppCore.ErrorReporter.LogException(ex);
                            }
                        })
                        .Show();
                    return;
                }

                ShareDefaultFile(context, fileToSharePath, title, mimeType);
            }
            else
            {
                Toast.MakeText(context, Strings.LoadFileBeforeSharingItText, ToastLength.Long).Show();
            }
        }

        /// <summary>
        /// Helper function for sharing sync'd files
        /// </summary>
        /// <param name="fileToSharePath">File path to share</param>
        private static void SharedThreadedSyncFile(string fileToSharePath)
        {
            ThreadHelper.RunInBackground(() => { DropboxProvider.Tag.ResolveValue(fileToSharePath, RefreshableItem.ResourceKind.Secondary, null, null); });
        }

        /// <summary>
        /// Default action for sharing a file
        /// </summary>
        /// <param name="context">Context</param>
        /// <param name="fileToSharePath">File path to share</param>
        /// <param name="title">Title for sent email</param>
        /// <param name="mimeType">MIME-type for sent email</param>
        private static void ShareDefaultFile(Context context, string fileToSharePath, string title, string mimeType)
        {
            Intent shareIntent = new Intent(StringTable.DecodeText136());
            shareIntent.SetType(mimeType);
            shareIntent.PutExtra(StringTable.DecodeText137(), title);

            // Newer Android versions share the file through a content URI
            if (AndroidVersion.IsNougatOrLater)
            {
                using (var javaIOFile = new Java.IO.File(fileToSharePath))
                {
                    string fileProvider = context.ApplicationInfo.PackageName + StringTable.DecodeText138();

                    Android.Net.Uri contentUri = AndroidX.Core.Content.FileProvider.GetUriForFile(context, fileProvider, javaIOFile);
                    shareIntent.PutExtra(StringTable.DecodeText139(), contentUri);
                    shareIntent.SetFlags(ActivityFlags.GrantReadUriPermission);
                }
            }
            else
            {
                shareIntent.PutExtra(StringTable.DecodeText139(), Android.Net.Uri.Parse(StringTable.DecodeText140() + fileToSharePath));
            }

            try
            {
                context.StartActivity(Intent.CreateChooser(shareIntent, StringTable.DecodeText141()));
            }
            catch (ActivityNotFoundException)
            {
                Toast.MakeText(context, StringTable.DecodeText142(), ToastLength.Short).Show();
            }
        }
    }

    internal static class MapsHelper
    {
        /// <summary>
        /// Whether or not the Android Google Maps app is installed
        /// </summary>
        public static bool IsGoogleMapsAppInstalled
        {
            get
            {
                try
                {
                    Android.App.Application.Context.PackageManager.GetApplicationInfo(StringTable.DecodeText135(), default(Android.Content.PM.PackageInfoFlags));
                    return true;
                }
                catch (Android.Content.PM.PackageManager.NameNotFoundException)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns whether or not the Google Maps V1 library is available
        /// </summary>
        /// <returns>True if the Google Maps V1 library is available</returns>
        [System.ObsoleteAttribute("Use IsGoogleMapsAppInstalled with Google Maps V2")]
        internal static bool IsMapsV1Installed
        {
            get
            {
                try 
                {
                    Java.Lang.Class.ForName(StringTable.DecodeText134());
                    return true;
                }
                catch {}
                return false;
            }
        }
    }
}
