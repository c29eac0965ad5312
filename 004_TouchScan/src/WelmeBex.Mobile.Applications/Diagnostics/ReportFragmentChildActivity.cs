/*
 * Shows a fragment handed over through PendingFragment, which the caller sets before starting this
 * activity. OnCreate adds it under a fixed tag, keeps the screen on, then clears the static
 * reference.
 */
using Android.App;
using Android.OS;
using AndroidX.AppCompat.App;
using App.Helpers;
using App.Localization;

namespace WelmeBex.Mobile.Applications.Diagnostics
{
    [Activity(Theme = "@style/Theme.AppCompat")]
    public class ReportFragmentChildActivity : AppCompatActivity
    {
        internal static AndroidX.Fragment.App.Fragment PendingFragment;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            WindowHelper.KeepScreenOn(this.Window);

            SetContentView(2131427395);

            // When the activity is recreated, the fragment manager already holds the tagged
            // fragment, so it is not added a second time.
            if (SupportFragmentManager.FindFragmentByTag(StringTable.DecodeText61()) == null)
            {
                SupportFragmentManager.BeginTransaction().Add(
                Android.Resource.Id.Content, PendingFragment, StringTable.DecodeText61()).Commit();
            }

            PendingFragment = null;
        }
    }
}
