/*
 * Four preference fragments each build a settings screen from an XML resource. The general and
 * logging fragments fill their list preferences from enum members, with labels from
 * ResourceUtilities.GetDescription, and select the entry that matches the stored preference. The
 * general fragment keeps the dashboard-management flag it read at creation and compares against it
 * when the checkbox changes and when the screen is destroyed. The logging fragment uses the static
 * SettingsActivity.IsInitialized as a dirty flag: it is cleared on creation, set when a
 * time-format or decimals entry is clicked, and checked on destroy to push a new LogConfiguration
 * and save it in the background. The other two fragments route clicks by preference key to
 * activities or dialogs, and the root one also removes several preferences from its screen.
 */
using System;
using System.Linq;
using App.Helpers;
using App.Localization;
using ApplicationModel;
using ConfigurationModel;
using Dashboards;
using ItemModels;
using WelmeBex.Resources;
using WelmeBex.Resources.General;
using Trips;

namespace CommunicationsPreferences
{
    /// <summary>
    /// General settings
    /// </summary>
    [Android.Runtime.Register("welmebex.mobile.applications.settings.SettingsGeneralPreferencesFragment")]
    internal class SettingsGeneralPreferencesFragment : SettingsPreferenceFragmentBase
    {
        /// <summary>
        /// Snapshot of UseSimpleDashboardManagement taken in OnCreatePreferences. The change
        /// handler and OnDestroy compare against it to detect a switch from false to true. Only
        /// OnCreatePreferences assigns it, so it keeps the value the screen opened with.
        /// </summary>
        private bool _useSimpleDashboardManagement;
        
        /// <summary>
        /// Assigned in OnCreatePreferences. Read again in OnDestroy and in the confirm dialog's
        /// callback, which unchecks it.
        /// </summary>
        private AndroidX.Preference.CheckBoxPreference _linkAllDashboards;

        /// <summary>
        /// Inflates the preference XML, then fills each list preference. Entries and entry values
        /// are parallel arrays in enum order, and SetValueIndex picks the entry that matches the
        /// current value in AppCore.Preferences. ListPreference entries store enum member names,
        /// while IntegerListPreference entries store the members' integer values as strings.
        /// </summary>
        public override void OnCreatePreferences(Android.OS.Bundle savedInstanceState, string rootKey)
        {
            // Any exception is logged and the remaining setup steps are skipped. Preferences
            // configured before the failure keep their settings.
            try
            {
                // Reused for every list below, and overwritten before each use.
                var selectedIndex = 0;
                
                SetPreferencesFromResource(2131886085, rootKey);

                // Unit system
                var unitSystemPreference = (AndroidX.Preference.ListPreference)FindPreference(AppSettings.GaugeStyleKey);
                // Enum.GetValues returns members sorted by underlying value. An index into this
                // array is therefore also the index of the matching entry in both arrays built
                // from it.
                var unitSystems = (LanguageSelection[])Enum.GetValues(typeof(LanguageSelection));
                var unitSystemValues = unitSystems.Select(u => u.ToString()).ToArray();
                var unitSystemText = unitSystems.Select(u => ResourceUtilities.GetDescription(u)).ToArray();
                // List.IndexOf compares with the stored GaugeStyle and yields -1 when that value
                // is not a declared member.
                selectedIndex = unitSystems.ToList().IndexOf(AppCore.Preferences.ConnectionPreferences.GaugeStyle);
                // Entry values are what gets persisted, here the member names. Labels at the same
                // index are what the user sees.
                unitSystemPreference.SetEntryValues(unitSystemValues);
                unitSystemPreference.SetEntries(unitSystemText);
                var defaultUnitSystem = LanguageSelection.Automatic;
                // Stored as the member name so that it matches one of the entry values set above.
                unitSystemPreference.SetDefaultValue(defaultUnitSystem.ToString());
                // Writes the entry value at this index as the preference's current value.
                unitSystemPreference.SetValueIndex(selectedIndex);

                // Shows the stored ConfigPath as the text field's current value.
                var configPathPreference = (AndroidX.Preference.EditTextPreference)FindPreference(ProfileSettings.ConfigFileKey);
                configPathPreference.Text = AppCore.Preferences.LoggingPreferences.ConfigPath;

                // Gauge smoothing
                var dashboardGaugeSmoothingPreference = (AndroidX.Preference.ListPreference)FindPreference(AppSettings.GaugeSmoothingKey);
                // Built the same way as the list above: member names as values, descriptions as
                // labels, and the stored DashboardGaugeSmoothing picks the index. No default value
                // is set here.
                var dashboardGaugeSmoothings = (PanelTheme[])Enum.GetValues(typeof(PanelTheme));
                var dashboardGaugeSmoothingValues = dashboardGaugeSmoothings.Select(s => s.ToString()).ToArray();
                var dashboardGaugeSmoothingLabels = dashboardGaugeSmoothings.Select(s => ResourceUtilities.GetDescription(s)).ToArray();
                selectedIndex = dashboardGaugeSmoothings.ToList().IndexOf(AppCore.Preferences.ConnectionPreferences.DashboardGaugeSmoothing);
                dashboardGaugeSmoothingPreference.SetEntryValues(dashboardGaugeSmoothingValues);
                dashboardGaugeSmoothingPreference.SetEntries(dashboardGaugeSmoothingLabels);
                dashboardGaugeSmoothingPreference.SetValueIndex(selectedIndex);
                
                // Snap to grid
                var dashboardSnapToGridPreference = (WelmeBex.Mobile.Applications.Settings.IntegerListPreference)FindPreference(AppSettings.SnapToGridKey);
                var dashboardSnapToGrids = (GridSnapMode[])Enum.GetValues(typeof(GridSnapMode));
                // Integer strings instead of names, because this is an IntegerListPreference. For
                // example, a member whose value is 4 is stored as "4".
                var dashboardSnapToGridValues = dashboardSnapToGrids.Select(s => ((int)s).ToString()).ToArray();
                var dashboardSnapToGridLabels = dashboardSnapToGrids.Select(s => ResourceUtilities.GetDescription(s)).ToArray();
                // The index of the stored DashboardSnapToGrid in the enum-ordered array selects
                // the entry.
                selectedIndex = dashboardSnapToGrids.ToList().IndexOf(AppCore.Preferences.ConnectionPreferences.DashboardSnapToGrid);
                dashboardSnapToGridPreference.SetEntryValues(dashboardSnapToGridValues);
                dashboardSnapToGridPreference.SetEntries(dashboardSnapToGridLabels);
                dashboardSnapToGridPreference.SetValueIndex(selectedIndex);                
                
                // Trip continuation
                var tripContinuationTimePreference = (WelmeBex.Mobile.Applications.Settings.IntegerListPreference)FindPreference(AppSettings.TripContinuationKey);
                // Values come from EnumValues.GetValues, and the current index comes from
                // EnumValues.IndexOf rather than List.IndexOf. That index is assumed to line up
                // with the order of this array.
                var tripContinuationTimes = EnumValues.GetValues<TripContinuationTime>();
                var tripContinuationTimeValues = tripContinuationTimes.Select(t => ((int)t).ToString()).ToArray();
                var tripContinuationTimeLabels = tripContinuationTimes.Select(t => ResourceUtilities.GetDescription(t)).ToArray();
                selectedIndex = EnumValues.IndexOf(AppCore.Preferences.ConnectionPreferences.TripContinuationTime);
                // Fall back to the first entry when the current value is not listed
                if (selectedIndex < 0)
                {
                    selectedIndex = 0;
                }
                // The arrays are applied only after the index has been clamped, so SetValueIndex
                // below never receives a negative index for this list.
                tripContinuationTimePreference.SetEntryValues(tripContinuationTimeValues);
                tripContinuationTimePreference.SetEntries(tripContinuationTimeLabels);
                tripContinuationTimePreference.SetValueIndex(selectedIndex);

                // Dashboard mode
                _useSimpleDashboardManagement = AppCore.Preferences.ConnectionPreferences.UseSimpleDashboardManagement;
                _linkAllDashboards = (AndroidX.Preference.CheckBoxPreference)FindPreference(AppSettings.UseSimpleDashboardKey);
                // PreferenceChange fires with the proposed value in e.NewValue, before the change
                // is persisted.
                _linkAllDashboards.PreferenceChange += LinkAllDashboardsOnPreferenceChange;
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }        
        
        /// <summary>
        /// Refreshes the item binder if simple dashboard management was off at creation and the
        /// checkbox is now checked. It then unregisters the shared-preference listener.
        /// base.OnDestroy sits in finally, so it runs even if either step throws.
        /// </summary>
        public override void OnDestroy()
        {
            try
            {
                // Check if we need to ask to link all dashboards
                if (!_useSimpleDashboardManagement && _linkAllDashboards.Checked)
                {
                    // Handed to ThreadHelper.RunInBackground, so OnDestroy does not wait for the
                    // refresh to finish.
                    ThreadHelper.RunInBackground(AppCore.ItemBinder.Refresh);
                }

                // Stops OnSharedPreferenceChanged from being called on this fragment after it is
                // destroyed. sharedPreferences is a base-class member.
                sharedPreferences.UnregisterOnSharedPreferenceChangeListener(this);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
            finally
            {
                // Runs on every path, including after a caught exception.
                base.OnDestroy();
            }
        }

        /// <summary>
        /// Acts only when the checkbox is switched on while the snapshot is false, and then shows a
        /// confirm dialog. Turning the box off, or any change when the snapshot was already true,
        /// shows nothing. The handler does not block the change itself; only the dialog's lambda
        /// reverts it.
        /// </summary>
        private void LinkAllDashboardsOnPreferenceChange(object sender, AndroidX.Preference.Preference.PreferenceChangeEventArgs e)
        {
            try
            {
                // A CheckBoxPreference supplies a boxed bool. Any other type makes the cast throw,
                // and the exception is caught and logged below.
                var newValue = (bool)e.NewValue;

                // Check if the preference changed from false to true
                if (!_useSimpleDashboardManagement && newValue)
                {
                    // The dialog gets null for one action and the lambda below for the other. The
                    // lambda undoes the switch.
                    DialogHelper.ShowConfirmDialog(
                        Activity, 
                        Strings.EnablingSimpleDashboardManagementWillLinkAllDashboardsText,
                        Strings.UseSimpleDashboardManagementText,
                        Strings.OKText, 
                        Strings.CancelText, 
                        null, 
                        () =>
                        {
                            try
                            {
                                // Unchecking the box here also means OnDestroy's Checked test
                                // fails, so no refresh is started.
                                _linkAllDashboards.Checked = false;

                                // Also written to the preferences object, because the checkbox
                                // value may already have been persisted.
                                AppCore.Preferences.ConnectionPreferences.UseSimpleDashboardManagement = false;
                            }
                            catch (Exception ex)
                            {
                                AppCore.ErrorReporter.LogException(ex);
                            }
                        });                    
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Adds nothing; the base result is returned unchanged.
        /// </summary>
        public override bool OnPreferenceTreeClick(AndroidX.Preference.Preference preference)
        {
            return base.OnPreferenceTreeClick(preference);
        }

        /// <summary>
        /// Called for every shared-preference change while this fragment is registered. Only two
        /// keys get extra handling; all others are ignored.
        /// </summary>
        public override void OnSharedPreferenceChanged(Android.Content.ISharedPreferences sharedPreferences, string key)
        {
            try
            {
                if (key == AppSettings.IsEnabledKey)
                {
                    // Re-raises the current IsEnabled value on ConnectionPreferences as a
                    // BoolChangedEventArgs, so its listeners see the change.
                    AppCore.Preferences.ConnectionPreferences.RaiseValueChanged(new BoolChangedEventArgs(AppCore.Preferences.ConnectionPreferences.IsEnabled));
                }
                else if (key == AppSettings.TripContinuationKey)
                {
                    // Passes the newly stored continuation time to Trips.Manager.
                    Trips.Manager.SetContinuationTime(AppCore.Preferences.ConnectionPreferences.TripContinuationTime);
                }                
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }
    }

    /// <summary>
    /// Logging settings
    /// </summary>    
    [Android.Runtime.Register("welmebex.mobile.applications.settings.SettingsLoggingPreferencesFragment")]
    internal class SettingsLoggingPreferencesFragment : SettingsPreferenceFragmentBase, WelmeBex.Mobile.Applications.IStoreLoggingConfiguration
    {
        internal static bool pendingLoggingSave;
        
        /// <summary>
        /// Kept as a field so OnSharedPreferenceChanged can enable it only while DisplayMode is
        /// Manual.
        /// </summary>
        private AndroidX.Preference.ListPreference _loggingStartStopDelayListPreference;
        /// <summary>
        /// OnDestroy parses its Value as an integer, and OnPreferenceTreeClick compares against its
        /// Key.
        /// </summary>
        private AndroidX.Preference.ListPreference _timeFormatListPreference;
        /// <summary>
        /// Used the same way as the time-format list: its Value is parsed in OnDestroy and its Key
        /// is checked on click.
        /// </summary>
        private AndroidX.Preference.ListPreference _numberOfDecimalsListPreference;
        
        /// <summary>
        /// Inflates the logging XML, clears the dirty flag, and fills the mode, delay, record-save,
        /// time-format and decimals lists. The delay list is enabled only in Manual mode. The
        /// time-format and decimals lists take their current values from the event source's log
        /// configuration, not from AppCore.Preferences.
        /// </summary>
        public override void OnCreatePreferences(Android.OS.Bundle savedInstanceState, string rootKey)
        {
            try
            {
                SetPreferencesFromResource(2131886087, rootKey);
                
                // Static flag shared with SettingsActivity. Starting false means OnDestroy saves
                // only if a logging entry is clicked while this screen is open.
                WelmeBex.Mobile.Applications.Settings.SettingsActivity.IsInitialized = false;

                // Start/stop control mode
                var loggingControlModePreference = (AndroidX.Preference.ListPreference)FindPreference(GaugeSettings.DisplayModeKey);
                // A single loop builds values and labels and finds the current mode's index. If no
                // member equals the stored DisplayMode, the index stays 0, which is the first
                // member.
                var modes = (LoggingStartStopControlMode[])Enum.GetValues(typeof(LoggingStartStopControlMode));
                var modeValues = new string[modes.Length];
                var modeText = new string[modes.Length];
                // Default to automatic
                var currentModeIndex = 0;
                var currentMode = AppCore.Preferences.AdvancedPreferences.DisplayMode;
                for (var i = 0; i < modes.Length; i++)
                {
                    modeValues[i] = modes[i].ToString();
                    modeText[i] = ResourceUtilities.GetDescription(modes[i]);

                    // Determine if this is the current setting
                    if (currentMode == modes[i])
                    {
                        currentModeIndex = i;
                    }
                }
                loggingControlModePreference.SetEntryValues(modeValues);
                loggingControlModePreference.SetEntries(modeText);
                var defaultLoggingControlMode = LoggingStartStopControlMode.Automatic;
                // Stored by name, to match the entry values built in the loop.
                loggingControlModePreference.SetDefaultValue(defaultLoggingControlMode.ToString());
                loggingControlModePreference.SetValueIndex(currentModeIndex);

                _loggingStartStopDelayListPreference = (AndroidX.Preference.ListPreference)FindPreference(GaugeSettings.BrightnessKey);
                // Filled by the base PopulateListPreference helper from the
                // LoggingStartStopDelayTime enum, with the stored Brightness value cast to int as
                // the current value.
                PopulateListPreference(typeof(LoggingStartStopDelayTime), _loggingStartStopDelayListPreference, 100, (int)AppCore.Preferences.AdvancedPreferences.Brightness);
                // This enabled state is updated again in OnSharedPreferenceChanged whenever the
                // display-mode key changes.
                _loggingStartStopDelayListPreference.Enabled = AppCore.Preferences.AdvancedPreferences.DisplayMode == LoggingStartStopControlMode.Manual;

                var logGpsRecordSavePreference = (WelmeBex.Mobile.Applications.Settings.IntegerListPreference)FindPreference(GaugeSettings.GaugeLayoutKey);
                var gpsRecordSaveModes = (LogGpsRecordSaveControl[])Enum.GetValues(typeof(LogGpsRecordSaveControl));
                // Integer strings, as this is an IntegerListPreference. The index of the stored
                // GaugeLayout selects the entry.
                var logGpsRecordSaveModeValues = gpsRecordSaveModes.Select(m => ((int)m).ToString()).ToArray();
                var logGpsRecordSaveModeText = gpsRecordSaveModes.Select(m => ResourceUtilities.GetDescription(m)).ToArray();
                currentModeIndex = gpsRecordSaveModes.ToList().IndexOf(AppCore.Preferences.AdvancedPreferences.GaugeLayout);
                logGpsRecordSavePreference.SetEntryValues(logGpsRecordSaveModeValues);
                logGpsRecordSavePreference.SetEntries(logGpsRecordSaveModeText);
                logGpsRecordSavePreference.SetValueIndex(currentModeIndex);

                _timeFormatListPreference = (AndroidX.Preference.ListPreference)FindPreference(StringTable.ReadTextBlock139());
                // The current value comes from the event source's log configuration. OnDestroy
                // reads the chosen value back to build a new configuration.
                PopulateListPreference(typeof(LogConfiguration.TimeFormat), _timeFormatListPreference, 0, (int)AppCore.EventSource.GetLogConfiguration().GetTimeFormat());
                
                _numberOfDecimalsListPreference = (AndroidX.Preference.ListPreference)FindPreference(StringTable.ReadTextBlock140());
                PopulateListPreference(typeof(LogConfiguration.NumberOfDecimals), _numberOfDecimalsListPreference, 0, (int)AppCore.EventSource.GetLogConfiguration().GetNumberOfDecimals());
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }
        
        /// <summary>
        /// Refreshes location tracking if ShouldUpdateLocation is set, otherwise stops it.
        /// base.OnStop runs in finally.
        /// </summary>
        public override void OnStop()
        {
            try
            {
                if (AppCore.LocationTracker.ShouldUpdateLocation)
                {
                    AppCore.LocationTracker.RefreshTracking();
                }
                else
                {
                    AppCore.LocationTracker.StopTracking();
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
            finally
            {
                base.OnStop();
            }
        }        
        
        /// <summary>
        /// Saves only when the dirty flag is set. It builds a LogConfiguration from the two list
        /// values, applies it, clears the flag, then saves in the background. Errors in that block
        /// are shown on the activity; anything else is only logged.
        /// </summary>
        public override void OnDestroy()
        {
            try
            {
                // Check if we need to save configuration
                if (WelmeBex.Mobile.Applications.Settings.SettingsActivity.IsInitialized)
                {
                    try
                    {
                        // int.Parse turns the stored integer string back into the enum, so "1"
                        // becomes the member whose value is 1. A value that is not numeric throws
                        // FormatException, which the inner catch shows to the user.
                        AppCore.EventSource.UpdateLogConfiguration(new LogConfiguration((LogConfiguration.TimeFormat)int.Parse(_timeFormatListPreference.Value), (LogConfiguration.NumberOfDecimals)int.Parse(_numberOfDecimalsListPreference.Value)));
                        // Cleared before the save starts, so a later OnDestroy does not apply and
                        // save the same change again.
                        WelmeBex.Mobile.Applications.Settings.SettingsActivity.IsInitialized = false;

                        // Queued after UpdateLogConfiguration, so the save includes the new
                        // configuration.
                        ThreadHelper.RunInBackground(AppCore.EventSource.SaveConfiguration);
                    }
                    catch (Exception ex)
                    {
                        AppCore.ErrorReporter.ShowErrorOnActivity(Activity, ex);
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
        /// A click on either logging list sets the dirty flag, even if the user then closes the
        /// list without choosing anything. The item-selection key starts
        /// LoggableItemSelectionActivity. The base result is returned in every case.
        /// </summary>
        public override bool OnPreferenceTreeClick(AndroidX.Preference.Preference preference)
        {            
            try
            {
                if (preference.Key == _timeFormatListPreference.Key || preference.Key == _numberOfDecimalsListPreference.Key)
                {
                    // If any of the logging settings have changed, this is flagged      
                    WelmeBex.Mobile.Applications.Settings.SettingsActivity.IsInitialized = true;
                }
                else if (preference.Key == StringTable.ReadTextBlock138())
                {
                    // Launch the loggable item selective activity
                    // Extras to pass into the item selection activity intent
                    var logItemSelectionBundle = new Android.OS.Bundle();
                    // Request type, dashboard flag and separate-by-category flag travel in a
                    // nested bundle, stored below under INTENT_PARAM.
                    logItemSelectionBundle.PutInt(WelmeBex.Mobile.Applications.LoggableItemSelectionActivity.PARAM_REQUEST_TYPE, 2);
                    logItemSelectionBundle.PutBoolean(WelmeBex.Mobile.Applications.LoggableItemSelectionActivity.PARAM_DASHBOARD_IS_BEING_CONFIGURED, false);
                    logItemSelectionBundle.PutBoolean(WelmeBex.Mobile.Applications.LoggableItemSelectionActivity.PassedSeparateByCategoryTag, true);
                    // Init intent
                    var logItemSelectionIntent = new Android.Content.Intent(Activity, typeof(WelmeBex.Mobile.Applications.LoggableItemSelectionActivity));
                    // Store item selection bundle
                    logItemSelectionIntent.PutExtra(WelmeBex.Mobile.Applications.LoggableItemSelectionActivity.INTENT_PARAM, logItemSelectionBundle);
                    // Store settings reference
                    WelmeBex.Mobile.Applications.LoggableItemSelectionActivity.GraphConfigurationObject = AppCore.EventSource;
                    // Store passed saver
                    WelmeBex.Mobile.Applications.LoggableItemSelectionActivity.LoggingConfigurationObject = this;

                    // The static GraphConfigurationObject and LoggingConfigurationObject are
                    // assigned before starting, so the activity can read them on creation. Passing
                    // this fragment lets the activity call SaveConfiguration.
                    StartActivity(logItemSelectionIntent);
                }
            }
            catch (Exception ex)
            {
                // Shown to the user rather than only logged. The base call below still runs.
                AppCore.ErrorReporter.ShowErrorOnActivity(Activity, ex);
            }
            
            return base.OnPreferenceTreeClick(preference);
        }

        /// <summary>
        /// Keeps the delay list's enabled state in step with DisplayMode. When GaugeLayout changes,
        /// it shows a dialog explaining the chosen mode.
        /// </summary>
        public override void OnSharedPreferenceChanged(Android.Content.ISharedPreferences sharedPreferences, string key)
        {
            try
            {
                if (key == GaugeSettings.DisplayModeKey)
                {
                    // The field is null if OnCreatePreferences failed before assigning it.
                    if (_loggingStartStopDelayListPreference != null)
                    {
                        _loggingStartStopDelayListPreference.Enabled = AppCore.Preferences.AdvancedPreferences.DisplayMode == LoggingStartStopControlMode.Manual;
                    }
                }
                else if (key == GaugeSettings.GaugeLayoutKey)
                {
                    // Automatic gets its own explanation; every other value gets the manual text.
                    if (AppCore.Preferences.AdvancedPreferences.GaugeLayout == LogGpsRecordSaveControl.Automatic)
                    {                        
                        DialogHelper.ShowOkDialog(Activity, Strings.LoggingControlAutomaticExplanationText, Strings.LoggingControlCaption, null);
                    }
                    else
                    {                        
                        DialogHelper.ShowOkDialog(Activity, Strings.LoggingControlManualExplanationText, Strings.LoggingControlCaption, null);
                    }
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Saves the configuration on a pool thread via ThreadHelper.QueueOnPool. The completion
        /// handler runs in finally, so the caller is notified after both success and failure. A
        /// null handler is skipped.
        /// </summary>
        public void SaveConfiguration(Action saveCompletedHandler)
        {
            ThreadHelper.QueueOnPool(() =>
            {
                try
                {
                    // Store log items and broadcast
                    AppCore.EventSource.SaveConfiguration();
                }
                catch (Exception ex)
                {
                    // Called from the pool thread, with the fragment's Activity as the target.
                    AppCore.ErrorReporter.ShowErrorOnActivity(Activity, ex);
                }
                finally
                {
                    saveCompletedHandler?.Invoke();
                }
            });
        }
    }

    /// <summary>
    /// Settings
    /// </summary>        
    [Android.Runtime.Register("welmebex.mobile.applications.settings.SettingsPreferencesFragment")]
    internal class SettingsPreferencesFragment : SettingsPreferenceFragmentBase
    {
        /// <summary>
        /// Only inflates the XML; it has no try block, so any exception propagates to the caller.
        /// </summary>
        public override void OnCreatePreferences(Android.OS.Bundle savedInstanceState, string rootKey)
        {
            SetPreferencesFromResource(2131886089, rootKey);
        }

        /// <summary>
        /// Routes three keys to two activities and a warning dialog. Other keys need no extra
        /// handling. The base result is always returned.
        /// </summary>
        public override bool OnPreferenceTreeClick(AndroidX.Preference.Preference preference)
        {
            try
            {
                if (preference.Key == StringTable.ReadTextBlock135())
                {
                    // Launch the unit configurations activity
                    StartActivity(new Android.Content.Intent(Activity, typeof(WelmeBex.Mobile.Applications.Settings.UnitsConfigurationActivity)));
                }
                else if (preference.Key == StringTable.ReadTextBlock136())
                {
                    // Launch the Dropbox activity
                    StartActivity(new Android.Content.Intent(Activity, typeof(WelmeBex.Mobile.Applications.Settings.DropboxActivity)));
                }
                else if (preference.Key == StringTable.ReadTextBlock137())
                {
                    // Show alert about advanced settings
                    DialogHelper.ShowOkDialog(Activity, Strings.AdvancedSettingsWarningText, Strings.WarningCaption, null);
                }
            }
            catch (Exception ex)
            {
                // Errors in the routing are shown on the activity, and the base call still runs.
                AppCore.ErrorReporter.ShowErrorOnActivity(Activity, ex);
            }
            
            return base.OnPreferenceTreeClick(preference);
        }
    }

    /// <summary>
    /// Advanced settings
    /// </summary>
    [Android.Runtime.Register("srpf")]
    internal class SettingsRootPreferencesFragment : SettingsPreferenceFragmentBase
    {
        /// <summary>
        /// Inflates the XML and removes one preference in SetCustomizations and four more directly.
        /// It also removes a store-listing preference when PageSize is below 3: a PageSize of 2
        /// removes it, while 3 keeps it. A removed preference cannot be clicked, so the matching
        /// branch in OnPreferenceTreeClick is then unreachable.
        /// </summary>
        public override void OnCreatePreferences(Android.OS.Bundle savedInstanceState, string rootKey)
        {
            try
            {
                SetPreferencesFromResource(2131886090, rootKey);
                
                SetCustomizations();
                
                SetDefaultActions();
            
                PreferenceScreen.RemovePreference(FindPreference(StringTable.ReadTextBlock131()));
                PreferenceScreen.RemovePreference(FindPreference(StringTable.ReadTextBlock132()));
                PreferenceScreen.RemovePreference(FindPreference(StringTable.ReadTextBlock133()));
                PreferenceScreen.RemovePreference(FindPreference(StringTable.ReadTextBlock134()));                
                
                // The threshold is strict, so only values 0 to 2 (or negative ones) remove the
                // preference.
                if (AppCore.Preferences.ConnectionPreferences.PageSize < 3)
                {
                    PreferenceScreen.RemovePreference(FindPreference(StringTable.ReadTextBlock129()));
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }
        
        private void SetCustomizations()
        {
            PreferenceScreen.RemovePreference(FindPreference(StringTable.ReadTextBlock130()));
        }
        
        private void SetDefaultActions()
        {
        }

        /// <summary>
        /// Routes five keys to activities, a dialog or the store listing. The vehicle editor opens
        /// only once DashboardRepository reports its database as loaded; until then a try-again
        /// dialog is shown. The base result is always returned.
        /// </summary>
        public override bool OnPreferenceTreeClick(AndroidX.Preference.Preference preference)
        {
            try
            {
                if (preference.Key == StringTable.ReadTextBlock125())
                {
                    // Checked on every click, so the user can try again later without leaving the
                    // screen.
                    if (!Sensors.DashboardRepository.IsDatabaseLoaded())
                    {
                        DialogHelper.ShowOkDialog(
                            Activity,
                            Strings.VehicleDatabaseInitializingTryAgainSoonText,
                            Strings.VehicleDatabaseInitializingCaption,
                            null);
                    }
                    else
                    {
                        // Init launch intent
                        StartActivity(new Android.Content.Intent(Activity, typeof(WelmeBex.Mobile.Applications.Settings.VehicleEditorActivity)));
                    }
                }
                else if (preference.Key == StringTable.ReadTextBlock126())
                {
                    // Launch the user defined pids activity
                    StartActivity(new Android.Content.Intent(Activity, typeof(WelmeBex.Mobile.Applications.Settings.UserDefinedPidsActivity)));
                }
                else if (preference.Key == StringTable.ReadTextBlock127())
                {                    
                    StartActivity(new Android.Content.Intent(Activity, typeof(WelmeBex.Mobile.Applications.Settings.IAPCategoryListViewActivity)));
                }
                else if (preference.Key == StringTable.ReadTextBlock128())
                {
                    // Launch the help activity
                    StartActivity(new Android.Content.Intent(Activity, typeof(WelmeBex.Mobile.Applications.Settings.HelpActivity)));
                }
                else if (preference.Key == StringTable.ReadTextBlock129())
                {
                    // Open the store listing
                    DialogHelper.OpenStoreListing(Activity);
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.ShowErrorOnActivity(Activity, ex);
            }
            
            return base.OnPreferenceTreeClick(preference);
        }
    }
}
