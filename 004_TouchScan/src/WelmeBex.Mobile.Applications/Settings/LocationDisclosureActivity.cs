/*
 * Shows a location-use disclosure: a heading, a reason and a benefit text, the last two formatted
 * with AppCore.ProductName, and an OK button. Pressing OK returns Result.Ok to the caller and
 * closes the screen. Failures during setup or on click are logged only.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;
using App.Helpers;
using Dashboards;

namespace WelmeBex.Mobile.Applications.Settings
{
    /// <summary>
    /// Rotation and screen-size changes do not recreate the activity.
    /// </summary>
    [Activity(Label = "", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public class LocationDisclosureActivity : CommonActivity
    {
        private TextView _txtHeading;
        private TextView _txtReason;
        private TextView _txtBenefit;
        private Button _btnOK;
        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.LocationDisclosureViewer);
                SetupControls();
                SetupTexts();
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        private void SetupControls()
        {
            _txtHeading = FindViewById<TextView>(Resource.Id.LocationDisclosureViewer_TitleTextView);
            _txtReason = FindViewById<TextView>(Resource.Id.LocationDisclosureViewer_LocationReasonTextView);
            _txtBenefit = FindViewById<TextView>(Resource.Id.LocationDisclosureViewer_LocationBenefitTextView);
            _btnOK = FindViewById<Button>(Resource.Id.LocationDisclosureViewer_AllowButton);
            _btnOK.Click += this._btnOK_Click;
        }

        private void SetupTexts()
        {
            _txtHeading.Text = WelmeBex.Resources.General.Strings.UseYourLocationText;
            _btnOK.Text = WelmeBex.Resources.General.Strings.OKText;
            _txtReason.Text = string.Format(WelmeBex.Resources.General.Strings.LocationDisclosureReasonFormatText, AppCore.ProductName);
            _txtBenefit.Text = string.Format(WelmeBex.Resources.General.Strings.LocationDisclosureBenefitFormatText, AppCore.ProductName);
        }

        private void _btnOK_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Only this button sets a result. Leaving by another route keeps Android's default
                // result, Canceled, so the caller can tell agreement from dismissal.
                SetResult(Result.Ok);
                Finish();
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }
    }
}
