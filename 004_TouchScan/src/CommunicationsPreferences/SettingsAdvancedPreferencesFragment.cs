/*
 * Shows an advanced-settings screen that seeds checkbox and text preferences from
 * AppCore.LocalStore.CurrentSettings and ConnectionPreferences, then writes them back when the
 * fragment is destroyed, but only if something set the preferenceChanged flag. Tree clicks on
 * tracked keys set that flag, and two keys instead open full-screen dialogs that edit a command
 * list one entry per line. The base class registers the fragment as a shared-preference listener
 * in OnCreate and unregisters it in OnDestroy. In between, OnSharedPreferenceChanged reacts to
 * ShowMap toggles by reconfiguring the scan tool's communication interface, asking for
 * confirmation when the value is true.
 */
using System;
using System.Linq;
using App.Helpers;
using App.Localization;
using Dashboards;
using WelmeBex.Mobile.Applications;

namespace CommunicationsPreferences
{
	/// <summary>
	/// Registers the fragment with Android under this Java name, so the framework can recreate it
	/// by name.
	/// </summary>
	[global::Android.Runtime.Register ("welmebex.mobile.applications.settings.SettingsAdvancedPreferencesFragment")]
	class SettingsAdvancedPreferencesFragment : SettingsPreferenceFragmentBase
	{
		/// <summary>
		/// Set by clicks on tracked keys and by OK in either list dialog, and never cleared
		/// afterwards; OnDestroy copies values into settings and saves only when it is true.
		/// </summary>
		bool preferenceChanged;

		AndroidX.Preference.CheckBoxPreference communicationLogEnabledCheckBoxPreference;
		AndroidX.Preference.EditTextPreference communicationLogMaxSizeEditTextPreference;
        AndroidX.Preference.CheckBoxPreference smartPidMonitoringCheckBoxPreference;
        AndroidX.Preference.CheckBoxPreference deviceBusMonitoringCheckBoxPreference;

        /// <summary>
        /// Inflates the preference XML, then looks up each preference by key and seeds it from
        /// stored settings. The casts assume every key exists in the XML with the matching type.
        /// Any failure is only logged, so fields after the failing lookup stay null.
        /// </summary>
        public override void OnCreatePreferences(Android.OS.Bundle savedInstanceState, string rootKey)
		{
			try
			{
                SetPreferencesFromResource(Resource.Xml.SettingsAdvancedPreferences, rootKey);

                communicationLogEnabledCheckBoxPreference = (AndroidX.Preference.CheckBoxPreference)FindPreference(Application.DatalogCommunicationEnabledKey)!;

                communicationLogEnabledCheckBoxPreference.Checked = AppCore.LocalStore.CurrentSettings.DatalogCommunicationEnabled;

                smartPidMonitoringCheckBoxPreference = (AndroidX.Preference.CheckBoxPreference)FindPreference(Application.SmartPidMonitoringEnabledPreferenceKey)!;

                smartPidMonitoringCheckBoxPreference.Checked = AppCore.LocalStore.CurrentSettings.SmartPidMonitoringEnabled;

                // Bound to ShowMapKey and seeded from ConnectionPreferences.ShowMap; OnDestroy
                // does not write it back, and its changes are handled in
                // OnSharedPreferenceChanged.
                deviceBusMonitoringCheckBoxPreference = (AndroidX.Preference.CheckBoxPreference)FindPreference(AppSettings.ShowMapKey)!;

                deviceBusMonitoringCheckBoxPreference.Checked = AppCore.Preferences.ConnectionPreferences.ShowMap;

                communicationLogMaxSizeEditTextPreference = (AndroidX.Preference.EditTextPreference)FindPreference(Application.DatalogCommunicationMaxSizeKey)!;

				// Shown as decimal text, so 512 becomes "512"; OnDestroy parses it back.
				communicationLogMaxSizeEditTextPreference.Text = AppCore.LocalStore.CurrentSettings.DatalogCommunicationMaxSize.ToString();
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
		}

		/// <summary>
		/// base.OnDestroy runs in finally, so the base class unregisters the listener even when
		/// saving throws.
		/// </summary>
		public override void OnDestroy()
		{
			try
			{
                if (preferenceChanged)
				{
                    try
                    {
                        AppCore.LocalStore.CurrentSettings.DatalogCommunicationEnabled = communicationLogEnabledCheckBoxPreference.Checked;

                        AppCore.LocalStore.CurrentSettings.SmartPidMonitoringEnabled = smartPidMonitoringCheckBoxPreference.Checked;

                        // Only a positive integer replaces the stored size. "2048" stores 2048,
                        // while "0", "-5", "abc" or empty text keep the previous value.
                        if (int.TryParse (communicationLogMaxSizeEditTextPreference.Text, out int maxSize) == true && maxSize > 0)
						{
							AppCore.LocalStore.CurrentSettings.DatalogCommunicationMaxSize = maxSize;
						}

						// Saves off the UI thread after every field is assigned; the in-memory
						// settings already hold the new values.
						ThreadHelper.RunInBackground (AppCore.LocalStore.Save);
					}
					catch (Exception ex)
					{
						AppCore.ErrorReporter.ShowDialogOnActivity (this.Activity, ex);
					}
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
			finally
			{
				base.OnDestroy();
			}
		}

		/// <summary>
		/// Builds a dialog from the AdvancedPreferenceEditor layout, prefilled with the
		/// unsupported-command list and two checkboxes. OK writes the values straight into
		/// CurrentSettings and sets the changed flag, so OnDestroy later saves them.
		/// </summary>
		void HandleEditUnsupportedCommandsRequest ()
		{
			var builder = new Android.App.AlertDialog.Builder (this.Activity);
			var editTextInput = ((Android.Views.LayoutInflater)this.Activity!.GetSystemService (Android.Content.Context.LayoutInflaterService)!).Inflate (Resource.Layout.AdvancedPreferenceEditor, null);

			var unsupportedCommandsListTextBox = editTextInput.FindViewById<Android.Widget.EditText> (Resource.Id.AdvancedPreferenceEditor_UnsupportedCommandsList);

			// Aggregate throws on an empty sequence, so the count check guards it. ["A","B","C"]
			// becomes "A", "B" and "C" joined by Environment.NewLine.
			if (AppCore.LocalStore.CurrentSettings.UnsupportedCommands!.Count > 0) {
				unsupportedCommandsListTextBox.Text = AppCore.LocalStore.CurrentSettings.UnsupportedCommands.Aggregate ((i, j) => string.Format("{0}{1}{2}", i, Environment.NewLine, j));
            }

			var rememberUnsupportedCommandsCheckBox = editTextInput.FindViewById<Android.Widget.CheckBox> (Resource.Id.AdvancedPreferenceEditor_RememberUnsupporteCommandsCheckBox);

            rememberUnsupportedCommandsCheckBox.Checked = AppCore.LocalStore.CurrentSettings.StoreUnsupportedCommands;

            var enableUnsupportedCommandsCheckBox = editTextInput.FindViewById<Android.Widget.CheckBox>(Resource.Id.AdvancedPreferenceEditor_EnableUnsupportedCommandsCheckBox);
            enableUnsupportedCommandsCheckBox.Checked = AppCore.LocalStore.CurrentSettings.SkipUnsupportedCommands;



            builder.SetView (editTextInput);

			builder.SetPositiveButton (WelmeBex.Resources.General.Strings.OKText, (s,e) =>
			{
                try
                {
                    var dialog = (Android.App.AlertDialog)s!;

                    AppCore.LocalStore.CurrentSettings.StoreUnsupportedCommands = rememberUnsupportedCommandsCheckBox.Checked;

                    AppCore.LocalStore.CurrentSettings.SkipUnsupportedCommands = enableUnsupportedCommandsCheckBox.Checked;

                    // The list is cleared and rebuilt from the text box, so removed lines drop out
                    // of the stored list.
                    AppCore.LocalStore.CurrentSettings.UnsupportedCommands.Clear();

					// Splitting on '\n' and trimming '\r' and spaces accepts both line-ending
					// styles. " X \r\n\r\nY" yields ["X","Y"]; blank lines are dropped and
					// duplicates are kept.
					foreach (string unsupportedCommand in unsupportedCommandsListTextBox.Text.Split('\n'))
					{
						string command = unsupportedCommand.Trim(new[] { '\r', ' ' });

						if (!string.IsNullOrEmpty(command))
						{
							AppCore.LocalStore.CurrentSettings.UnsupportedCommands.Add(command);
						}
					}

					preferenceChanged = true;

					dialog.Dismiss();

					dialog.Dispose();

				}
				catch (Exception ex)
				{
					AppCore.ErrorReporter.ShowDialogOnActivity (this.Activity, ex);
				}

			});

			// Cancel only closes the dialog, leaving the settings and the changed flag untouched.
			builder.SetNegativeButton (WelmeBex.Resources.General.Strings.CancelText, (s,e) =>
			{
				try
				{
					var dialog = (Android.App.AlertDialog)s!;

					dialog.Dismiss();

					dialog.Dispose();
				}
				catch (Exception ex)
				{
					AppCore.ErrorReporter.LogException(ex);
				}
			});

			var dialogInstance = builder.Show ();

			// The window exists only after Show, so the fullscreen flag is applied to the shown
			// dialog.
			dialogInstance.Window!.SetFlags (Android.Views.WindowManagerFlags.Fullscreen, Android.Views.WindowManagerFlags.Fullscreen);
		}

		/// <summary>
		/// Same dialog pattern as the unsupported-commands editor, but for CommInitCommands and
		/// without checkboxes.
		/// </summary>
		void HandleInterfaceInitialization()
		{
			var builder = new Android.App.AlertDialog.Builder (this.Activity);
			var editTextInput = ((Android.Views.LayoutInflater)this.Activity!.GetSystemService (Android.Content.Context.LayoutInflaterService)!).Inflate (Resource.Layout.InterfaceInitializationPreferenceEditor, null);

			var interfaceInitializationListTextBox = editTextInput.FindViewById<Android.Widget.EditText>(Resource.Id.InterfaceInitializationPreferenceEditor_CommandsList);

			if (AppCore.LocalStore.CurrentSettings.CommInitCommands!.Count > 0)
			{
				interfaceInitializationListTextBox.Text = AppCore.LocalStore.CurrentSettings.CommInitCommands.Aggregate((i, j) => string.Format("{0}{1}{2}", i, Environment.NewLine, j));
			}

			builder.SetView(editTextInput);

			builder.SetPositiveButton(WelmeBex.Resources.General.Strings.OKText, (s, e) =>
			{
				try
				{
					var dialog = (Android.App.AlertDialog)s!;

					AppCore.LocalStore.CurrentSettings.CommInitCommands.Clear();

					// Uses the same parsing as the unsupported-commands dialog: each line is
					// trimmed of '\r' and spaces, and empty lines are skipped.
					foreach (string unsupportedCommand in interfaceInitializationListTextBox.Text.Split('\n'))
					{
						string command = unsupportedCommand.Trim(new[] { '\r', ' ' });

						if (!string.IsNullOrEmpty(command))
						{
							AppCore.LocalStore.CurrentSettings.CommInitCommands.Add(command);
						}
					}

					preferenceChanged = true;

					dialog.Dismiss();

					dialog.Dispose();

				}
				catch (Exception ex)
				{
					AppCore.ErrorReporter.ShowDialogOnActivity(this.Activity, ex);
				}

			});

			builder.SetNegativeButton(WelmeBex.Resources.General.Strings.CancelText, (s, e) =>
			{
				try
				{
					var dialog = (Android.App.AlertDialog)s!;

					dialog.Dismiss();

					dialog.Dispose();
				}
				catch (Exception ex)
				{
					AppCore.ErrorReporter.LogException(ex);
				}
			});

			var dialogInstance = builder.Show();

			dialogInstance.Window!.SetFlags(Android.Views.WindowManagerFlags.Fullscreen, Android.Views.WindowManagerFlags.Fullscreen);
		}

		/// <summary>
		/// Routes by key. Two list keys open their dialogs, and four other keys only mark the
		/// screen as changed. The result always comes from the base call, so the framework's own
		/// click handling still runs.
		/// </summary>
		public override bool OnPreferenceTreeClick (AndroidX.Preference.Preference preference)
		{
			try
			{
				if (preference.Key == Application.ModifyUnsupportedCommandsListKey)
				{
					HandleEditUnsupportedCommandsRequest ();
				}
                else if (preference.Key == Application.ModifyInitializationCommandsListKey)
                {
                    HandleInterfaceInitialization();
                }
                else if (preference.Key == Application.DatalogCommunicationEnabledKey				||
                         preference.Key == Application.SmartPidMonitoringEnabledPreferenceKey		||
				         preference.Key == communicationLogMaxSizeEditTextPreference.Key			||
						 preference.Key == StringTable.ReadTextBlock165())
                {
                    preferenceChanged = true;
                }
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.ShowDialogOnActivity (this.Activity, ex);
			}

			return base.OnPreferenceTreeClick (preference);
		}

		/// <summary>
		/// Called for every shared-preference change, but only ShowMapKey is acted on. When ShowMap
		/// is true, a yes/no dialog asks first. Yes enables the interface; No sets ShowMap back to
		/// false, disables the interface and unchecks the box. When ShowMap is false, the interface
		/// is disabled right away.
		/// </summary>
		public override void OnSharedPreferenceChanged (Android.Content.ISharedPreferences? sharedPreferences, string? key)
		{
			try
			{
                if (key == AppSettings.ShowMapKey)
                {
                    if (AppCore.Preferences.ConnectionPreferences.ShowMap == true)
                    {
                        DialogHelper.ShowYesNoDialog (this.Activity, WelmeBex.Resources.General.Strings.DisableJ1850SafeModeYesNoWarningPrompt, WelmeBex.Resources.General.Strings.WarningCaption, (i,j) =>
                        {
                            try
                            {
                                if (j.Which == (int)Android.Content.DialogButtonType.Positive)
                                {
                                    AppCore.Clock.GetScanTool().ConfigureCommunicationInterface(true);
                                }
                                else
                                {
                                    AppCore.Preferences.ConnectionPreferences.ShowMap = false;

                                    AppCore.Clock.GetScanTool().ConfigureCommunicationInterface(false);

                                    // Unchecking the box keeps the screen in line with the
                                    // reverted ShowMap value.
                                    deviceBusMonitoringCheckBoxPreference.Checked = false;
                                }
                            }
                            catch (Exception ex)
                            {
                                AppCore.ErrorReporter.ShowDialogOnActivity(this.Activity, ex);
                            }
                        });
					}
					else
					{
                        AppCore.Clock.GetScanTool().ConfigureCommunicationInterface(false);

                    }
				}
            }
            catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
		}
	}

	/// <summary>
	/// Owns the shared-preferences handle and pairs listener registration in OnCreate with
	/// unregistration in OnDestroy. Subclasses override OnSharedPreferenceChanged to react to
	/// changes.
	/// </summary>
	abstract class SettingsPreferenceFragmentBase : AndroidX.Preference.PreferenceFragmentCompat, Android.Content.ISharedPreferencesOnSharedPreferenceChangeListener
	{
		protected Android.Content.ISharedPreferences sharedPreferences;

		public override void OnCreate (Android.OS.Bundle? savedInstanceState)
		{
			try
			{
				base.OnCreate(savedInstanceState);

				// The default shared preferences are the store that preference XML writes to, so
				// changes from this screen reach the listener.
				sharedPreferences = AndroidX.Preference.PreferenceManager.GetDefaultSharedPreferences (this.Activity!)!;

				sharedPreferences.RegisterOnSharedPreferenceChangeListener(this);
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
		}

		public override void OnDestroy()
		{
			try
			{
				sharedPreferences.UnregisterOnSharedPreferenceChangeListener (this);
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
			finally
			{
				base.OnDestroy();
			}
		}

		/// <summary>
		/// Fills a ListPreference from every enum value: entry values are integer strings, entries
		/// are descriptions, and the selected index is the one whose value equals currentValue,
		/// otherwise 0. For {Off=0, Low=5, High=10} and currentValue 5, the entry values are
		/// ["0","5","10"] and the index is 1.
		/// </summary>
		protected static void PopulateListPreference (Type enumType, AndroidX.Preference.ListPreference preference, int defaultValue, int currentValue)
		{
			var values = Enum.GetValues (enumType);

			string [] entryValues = new string [values.Length];

			string [] entries = new string [values.Length];

			int selectedIndex = 0;

			int i = 0;

			foreach (var value in values)
			{
				// Convert.ToInt32 throws for enum values outside the int range.
				int intValue = Convert.ToInt32(value);
				entryValues [i] = intValue.ToString ();
				entries [i] = WelmeBex.Resources.ResourceUtilities.GetDescription (value);

				// If several names share the current value, the last one wins, because later
				// matches overwrite selectedIndex.
				if (currentValue == intValue)
				{
					selectedIndex = i;
				}

				i++;
			}

			preference.SetEntryValues (entryValues);
			preference.SetEntries (entries);
			preference.SetDefaultValue (defaultValue.ToString ());
			// Set after the arrays, because the index refers into them; the default is a string so
			// it matches the entry values.
			preference.SetValueIndex (selectedIndex);
		}

		/// <summary>
		/// Empty by default, so only subclasses that react to changes override it.
		/// </summary>
		public virtual void OnSharedPreferenceChanged (Android.Content.ISharedPreferences? sharedPreferences, string? key)
		{
		}
	}
}
