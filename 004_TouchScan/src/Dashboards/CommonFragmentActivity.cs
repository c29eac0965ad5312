using System;
using Android.OS;
using AndroidX.Fragment.App;
using App.Helpers;

namespace Dashboards
{
    /// <summary>
    /// This activity is to be inherited by an Activity or another windows that expects to receive a result from another window.
    /// </summary>
    [Android.Runtime.Register("cfma")]
    public abstract class CommonFragmentActivity : FragmentActivity
    {
        /// <summary>
        /// This method is responsible for handling the response when called after leaving the apps boundaries, if the user has granted permission to complete the requested operation.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Android.Content.Intent data)
        {
            try
            {
                base.OnActivityResult(requestCode, resultCode, data);
                global::App.Helpers.LocationPermissions.OnActivityResult(this, requestCode, resultCode, data);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }


        /// <summary>
        /// This method is responsible for handling a permission request.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
            try
            {
                base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
                Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
                global::App.Helpers.LocationPermissions.OnRequestPermissionsResult(this, requestCode, permissions, grantResults);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }
    }
}
