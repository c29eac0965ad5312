/*
 * Supplies three preference building blocks. A dialog preference shows reader-supplied text in an
 * accept dialog, a list preference stores its value as an integer, and a list dialog fragment has
 * a positive button that opens help in a web view.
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
using WelmeBex.Resources;
using General = WelmeBex.Resources.General;

namespace WelmeBex.Mobile.Applications.Settings
{
	public class AlertDialogPreference : DialogPreference
	{
		/// <summary>
		/// Called on each click, so the text shown is read fresh every time; when it is null, a
		/// click does only the base behavior.
		/// </summary>
		System.Func<string> m_messageReader;

		public AlertDialogPreference (Context context, Android.Util.IAttributeSet attrs) : base (context, attrs) { }
		public AlertDialogPreference (Context context, Android.Util.IAttributeSet attrs, int defStyle) : base (context, attrs, defStyle) { }

		public void SetMessageReader (System.Func<string> reader)
		{
			m_messageReader = reader;
		}

		protected override void OnClick ()
		{
			try
			{
				// The base click runs first; the message dialog follows only if a reader was set.
				base.OnClick ();

				if (m_messageReader != null)
				{
					AlertDialog.Builder builder = new AlertDialog.Builder (Context);

					Android.Views.View view = Context.GetSystemService (StringTable.DecodeText013 ()).JavaCast<Android.Views.LayoutInflater> ().Inflate (Resource.Layout.AlertDialogView, null);
					TextView logText = view.FindViewById<TextView> (Resource.Id.AlertDialogView_Text);

					string text = m_messageReader ();
					logText.SetText (text, TextView.BufferType.Normal);

					builder.SetView (view);
					builder.SetPositiveButton (General.Strings.AcceptText, this.OnMessageAccepted);
					builder.Show ();
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.ShowError (ex);
			}
		}

		private void OnMessageAccepted (object sendedor, DialogClickEventArgs evento)
		{
			try
			{
				var dialog = (AlertDialog)sendedor;
				dialog.Dismiss ();
				dialog.Dispose ();
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.ShowError (ex);
			}
		}
	}

	[Android.Runtime.Register ("welmebex.mobile.applications.settings.IntegerListPreference")]
	public class IntegerListPreference : ListPreference
	{
		public IntegerListPreference (Android.Content.Context context, Android.Util.IAttributeSet attrs) : base (context, attrs)
		{

		}

		public IntegerListPreference (Android.Content.Context context) : base (context)
		{

		}

		protected override bool PersistString (string value)
		{
			int iValue;

			// Stores the value as an int. For example, "42" is persisted as 42, while null or
			// non-numeric text such as "abc" returns false and stores nothing.
			return value != null && int.TryParse (value, out iValue) && PersistInt (iValue);
		}

		protected override string GetPersistedString (string defaultReturnValue)
		{
			// Reads the stored int back as a string so the list can compare it with its string
			// entry values; when the key is absent, the caller's default is returned unchanged.
			if (SharedPreferences.Contains (Key))
				return GetPersistedInt (0).ToString ();
			return defaultReturnValue;
		}
	}

	public class ListPreferenceDialogFragmentWithPositiveHelp : ListPreferenceDialogFragmentCompat
	{
		public static ListPreferenceDialogFragmentWithPositiveHelp NewInstance (string key)
		{
			var fragment = new ListPreferenceDialogFragmentWithPositiveHelp ();
			var bundle = new Bundle (1);

			// The preference key goes into the arguments bundle under a name read from
			// StringTable.
			bundle.PutString (StringTable.ReadTextBlock173 (), key);

			fragment.Arguments = bundle;

			return fragment;
		}

		protected override void OnPrepareDialogBuilder (AlertDialog.Builder builder)
		{
			base.OnPrepareDialogBuilder (builder);

			// Set after the base builder setup, so the help button replaces any positive button
			// the base configured.
			builder.SetPositiveButton (WelmeBex.Resources.Resource.String.label_help_txt, this.OnHelpClicked);
		}

		private void OnHelpClicked (object sendedor, DialogClickEventArgs evento)
		{
			WebviewLauncher.OpenWebview (Context);
		}
	}
}
