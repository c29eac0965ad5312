/*
 * Shows the Dropbox settings screen, choosing one of two layouts depending on whether
 * DropboxProvider.Tag.IsEnabled is true. When it is false, the link button starts sign-in and
 * opens the authorize URL in another activity. The redirect back arrives through OnNewIntent,
 * where the sign-in is completed on a background thread and the screen is restarted. When it is
 * true, the screen shows a checkbox bound to AppCore.Preferences.DevicePreferences.IsFlagSet and
 * an unlink button that signs out and recreates the activity.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using App.Helpers;
using App.Localization;
using Dashboards;

namespace WelmeBex.Mobile.Applications.Settings
{
    /// <summary>
    /// With SingleTask, a redirect that matches the intent filter's scheme and host goes to the
    /// existing instance through OnNewIntent, so no second copy of this screen is created.
    /// </summary>
    [Activity(
          Label = "Dropbox",
          LaunchMode = LaunchMode.SingleTask
)]
    [IntentFilter(
          new string[] { Intent.ActionView },
          Categories = new string[] { Intent.CategoryDefault, Intent.CategoryBrowsable },
          DataScheme = "db-your-app-key",
          DataHost = "open"
)]
    public class DropboxActivity : CommonActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            // Startup failures are only logged, so a failed layout setup leaves the screen as far
            // as it got.
            try
            {
                base.OnCreate(bundle);
                PerformActivityStartup();
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        // Each call picks the layout from the current IsEnabled value, so Recreate or a restart
        // after linking is enough to switch between the two layouts.
        private void PerformActivityStartup()
        {
            if (!DropboxProvider.Tag.IsEnabled)
            {
                SetContentView(Resource.Layout.DropboxLinkAccount);
                var textView = FindViewById<TextView>(Resource.Id.DropboxLinkAccount_DescriptionText);
                textView.Text = WelmeBex.Resources.General.Strings.LinkWithDropboxExplanationText;
                var button = FindViewById<Button>(Resource.Id.DropboxLinkAccount_LinkButton);
                button.Click += Button_Click;
            }
            else
            {
                SetContentView(Resource.Layout.DropboxSettings);
                var textView = FindViewById<TextView>(Resource.Id.DropboxSettings_DescriptionText);
                textView.Text = WelmeBex.Resources.General.Strings.DropboxIsLinkedExplanationText;
                var checkBox = FindViewById<CheckBox>(Resource.Id.DropboxSettings_SyncCsvLogsCheckbox);
                checkBox.Text = WelmeBex.Resources.General.Strings.SyncCSVLogFilesText;
                // The stored value is assigned before the handler is attached, so showing the
                // saved state does not raise the internet-charges dialog or write the preference
                // back.
                checkBox.Checked = AppCore.Preferences.DevicePreferences.IsFlagSet;
                checkBox.CheckedChange += this.CheckBox_CheckedChange;
                var button = FindViewById<Button>(Resource.Id.DropboxSettings_UnlinkButton);
                button.Click += Unlink_Button_Click;
            }
        }

        protected override void OnNewIntent(Intent intent)
        {
            try
            {
                base.OnNewIntent(intent);
                var uri = intent.Data;
                string uri_s = uri?.ToString();
                // Intents with no data, or whose URI fails IsInAppFolder, are ignored.
                if (uri != null && DropboxProvider.IsInAppFolder(uri_s))
                {
                    // CompleteSignIn runs off the UI thread. A null result leaves the screen
                    // unchanged, and only a non-null result posts HandleCompletedLink back to the
                    // UI thread.
                    ThreadHelper.RunInBackground(() =>
                    {
                        object obj = DropboxProvider.Tag.CompleteSignIn(new System.Uri(uri_s));
                        if (obj != null)
                        {
                            ThreadHelper.PostToUiThreadGuarded(HandleCompletedLink);
                        }
                    });
                }
            }
            catch (Exception exception)
            {
                AppCore.ErrorReporter.ShowErrorOnActivity(this, exception);
            }
        }

        private void Button_Click(object sender, EventArgs e)
        {
            try
            {
                // SignIn(null) is called before BuildAuthorizeUrl, and the resulting URL becomes
                // the data of an intent whose action string comes from StringTable.
                DropboxProvider.Tag.SignIn(null);
                string uri = DropboxProvider.Tag.BuildAuthorizeUrl();
                Intent intent = new Intent(StringTable.DecodeText154());
                // NoHistory keeps the launched activity out of the back stack once the user leaves
                // it.
                intent.SetFlags(ActivityFlags.NoHistory | ActivityFlags.SingleTop | ActivityFlags.FromBackground);
                intent.SetData(Android.Net.Uri.Parse(uri));
                StartActivity(intent);
            }
            catch (Exception exception)
            {
                AppCore.ErrorReporter.ShowErrorOnActivity(this, exception);
            }
        }

        private void Unlink_Button_Click(object sender, EventArgs e)
        {
            try
            {
                DropboxProvider.Tag.SignOut();
                // Recreate runs OnCreate again, so after SignOut the layout is chosen anew from
                // IsEnabled.
                Recreate();
            }
            catch (Exception exception)
            {
                AppCore.ErrorReporter.ShowErrorOnActivity(this, exception);
            }
        }

        private void CheckBox_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            try
            {
                if (e.IsChecked)
                {
                    // The warning dialog is not waited for: the flag is set to true at once,
                    // whatever the user does with the dialog.
                    DialogHelper.ShowOkDialog(this, WelmeBex.Resources.General.Strings.FeatureRequiresInternetAccessMobileChargesText, WelmeBex.Resources.General.Strings.WarningCaption, null);
                    AppCore.Preferences.DevicePreferences.IsFlagSet = true;
                }
                else
                {
                    AppCore.Preferences.DevicePreferences.IsFlagSet = false;
                }

            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        private void HandleCompletedLink()
        {
            // Intent here is the one that first started this instance, because OnNewIntent does
            // not replace it. The new instance therefore runs OnCreate again and reads IsEnabled
            // after the sign-in has completed.
            Finish();
            StartActivity(Intent);
        }
    }
}
