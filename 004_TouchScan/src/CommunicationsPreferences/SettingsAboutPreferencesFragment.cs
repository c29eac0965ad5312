/*
 * Builds the About settings screen from an XML preference resource and routes taps on its items by
 * key. One key opens an information activity, one shows acceptance text in a full-screen dialog,
 * and two open a web view activity with a title and a URL. Errors during creation or a click are
 * reported through AppCore.ErrorReporter rather than thrown.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Preference;
using App.Helpers;
using App.Localization;
using WelmeBex.Mobile.Applications.Settings;
using WelmeBex.Resources;
using Resource = WelmeBex.Mobile.Applications.Resource;
using General = WelmeBex.Resources.General;

namespace CommunicationsPreferences
{
	[Android.Runtime.Register ("welmebex.mobile.applications.settings.SettingsAboutPreferencesFragment")]
	class SettingsAboutPreferencesFragment : SettingsPreferenceFragmentBase
	{
		public override void OnCreatePreferences(Bundle savedInstanceState, string rootKey)
		{
			try
			{
				// Inflates the about screen hierarchy under rootKey; a failure here leaves the
				// screen unfilled and shows the error instead of crashing.
				SetPreferencesFromResource (Resource.Xml.preferences_about_screen, rootKey);
			}
			catch(Exception ex) 
			{
				AppCore.ErrorReporter.ShowError (ex);
			}
		}

		/// <summary>
		/// Keys are compared against strings read from StringTable on each click, so a key matching
		/// none of the four falls through to the base handler unchanged.
		/// </summary>
		public override bool OnPreferenceTreeClick (Preference preference)
		{
			try
			{
				if (preference.Key == StringTable.ReadTextBlock167 ())
				{
					StartActivity (new Intent (Activity, typeof (InformationActivity)));
				}
				else if (preference.Key == StringTable.ReadTextBlock168 ())
				{
					ShowAcceptanceText ();
				}
				else if (preference.Key == StringTable.ReadTextBlock169 ())
				{
					Intent webviewActivityIntent = new Intent (Activity, typeof (WebviewActivity));
					// The title travels as a string resource id, not as text.
					webviewActivityIntent.PutExtra (WebviewActivity.TitleExtraKey, Resource.String.LicenseAgreementText);
					webviewActivityIntent.PutExtra (WebviewActivity.UrlExtraKey, StringTable.ReadTextBlock170 ());
					StartActivity (webviewActivityIntent);
				}
				else if (preference.Key == StringTable.ReadTextBlock171 ())
				{
					Intent webviewActivityIntent = new Intent (Activity, typeof (WebviewActivity));
					webviewActivityIntent.PutExtra (WebviewActivity.TitleExtraKey, Resource.String.AcknowledgementsText);
					webviewActivityIntent.PutExtra (WebviewActivity.UrlExtraKey, StringTable.ReadTextBlock172 ());
					// Only the acknowledgements page asks the web view for the wide layout.
					webviewActivityIntent.PutExtra (WebviewActivity.WideViewExtraKey, true);
					StartActivity (webviewActivityIntent);
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.ShowDialogOnActivity (Activity, ex);
			}

			// Reached after every branch, including after a caught error, so the base class still
			// sees each click.
			return base.OnPreferenceTreeClick(preference);
		}

		void ShowAcceptanceText ()
		{
			var builder = new AndroidX.AppCompat.App.AlertDialog.Builder (Activity);

			// Inflates the shared AlertDialogView layout with a LayoutInflater obtained by system
			// service name and cast across the Java boundary.
			Android.Views.View view = Activity.GetSystemService (StringTable.DecodeText013 ()).JavaCast<Android.Views.LayoutInflater> ().Inflate (Resource.Layout.AlertDialogView, null);

			TextView textView = view.FindViewById<TextView> (Resource.Id.AlertDialogView_Text);
			textView.SetText(TermsHelper.ReadAcceptanceText (Activity), TextView.BufferType.Normal);

			builder.SetView (view);
			builder.SetPositiveButton (General.Strings.OKText, this.OnDialogDismissed);

			var dialog = builder.Show ();
			// Full-screen is set on the window of the dialog returned by Show.
			dialog.Window.SetFlags (WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
		}

		private void OnDialogDismissed (object sendedor, DialogClickEventArgs evento)
		{
			try
			{
				// The sender of the positive-button callback is the dialog itself; it is dismissed
				// and then disposed as well.
				var dialog = (AndroidX.AppCompat.App.AlertDialog)sendedor;
				dialog.Dismiss ();
				dialog.Dispose ();
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.ShowError (ex);
			}
		}
	}
}
