/*
 * Builds the communications settings screen and keeps it in step with the saved connection
 * settings. When the preferences are created, the helpers fill each list preference's entries and
 * current selection from the stored settings. SetEnableState first takes every mode-specific
 * category off the screen, then re-adds only those that match the chosen connection mode. Two
 * handlers, for preference clicks and for shared-preference changes, react to the same keys by
 * pushing the new values to the scan tool or application, or by rebuilding the visible categories.
 * Bluetooth enabling goes through one registered launcher, whose OK result reloads the
 * paired-device list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Bluetooth;
using Android.Content;
using Android.OS;
using Android.Widget;
using AndroidX.Activity.Result;
using AndroidX.Activity.Result.Contract;
using AndroidX.Preference;
using ApplicationModel;
using App.Devices;
using App.Helpers;
using Dashboards;
using ItemModels;
using WelmeBex.Mobile.Applications.Settings;
using WelmeBex.Resources;
using G = App.Localization.StringTable;
using Phandler = App.Helpers.ThreadHelper;
using Util = App.Helpers.AppCore;
namespace CommunicationsPreferences
{
    /// <summary>
    /// Fragment for modifying Communication settings.
    /// </summary>
    [Android.Runtime.Register("welmebex.mobile.applications.settings.SettingsCommunicationsPreferencesFragment")]
    internal class CommunicationsPreferencesFragment : SettingsPreferenceFragmentBase, IActivityResultCallback
    {
        #region Private fields
        /// <summary>
        /// Launches the request to enable bluetooth; its result refreshes the paired device list.
        /// </summary>
        private ActivityResultLauncher bluetoothSelectResult;

        /// <summary>
        /// Preference populated from the refresh mode choices.
        /// </summary>
        private ListPreference prefRefreshMode;

        /// <summary>
        /// Check box preference that is enabled only for the default OBD protocol.
        /// </summary>
        private CheckBoxPreference prefReceiveUnknownResponses;

        /// <summary>
        /// Preference for selecting the adapter type.
        /// </summary>
        private ListPreference prefAdapterType;

        /// <summary>
        /// Preference for receiving a custom server address.
        /// </summary>
        private EditTextPreference prefCustomServerAddress;

        /// <summary>
        /// Preference for the custom server port.
        /// </summary>
        private EditTextPreference prefCustomServerPort;

        /// <summary>
        /// Preference category for Wi-Fi connections.
        /// </summary>
        private PreferenceCategory preferenceCategoryWifiConnection;

        /// <summary>
        /// Preference category for custom server settings.
        /// </summary>
        private PreferenceCategory preferenceCategoryCustomServer;

        /// <summary>
        /// Preference category shown for every connection mode.
        /// </summary>
        private PreferenceCategory preferenceCategoryConnectedToHW;

        /// <summary>
        /// Preference category shown for every connection mode.
        /// </summary>
        private PreferenceCategory preferenceCategoryUSBConnection;

        /// <summary>
        /// Preference category for Bluetooth communcations.
        /// </summary>
        private PreferenceCategory preferenceCategoryBluetooth;

        /// <summary>
        /// Preference category shown for every connection mode.
        /// </summary>
        private PreferenceCategory preferenceCategoryConnectedToVirtual;

        /// <summary>
        /// Preference for clearing devices.
        /// </summary>
        private Preference prefClearDevices;

        /// <summary>
        /// Set only when a tap on the host profile list leads RequestEnableBluetooth to return
        /// true; OnActivityResult clears it after showing its toast on an OK result, so the toast
        /// appears once per such tap.
        /// </summary>
        bool mSelectedNewBluetoothDevice;
        #endregion
        #region Overridden methods

        /// <summary>
        /// Creates the preferences for this <see cref="CommunicationsPreferencesFragment">instance</see>.
        /// </summary>
        /// <param name="savedInstanceState">The state of the previously saved instance.</param>
        /// <param name="rootKey">The root key to associate these preferences with.</param>
        public override void OnCreatePreferences(Bundle savedInstanceState, string rootKey)
        {
            // Any exception here is logged and not rethrown, so the remaining setup steps are
            // skipped and the screen shows whatever was configured before the failure.
            try
            {
                SetPreferencesFromResource(2131886082, rootKey);
                // Runs on every creation of the preferences, not only the first.
                Util.Preferences.GeneralPreferences.FeatureSix = true;
                ConnectionMode mode = Util.Preferences.GeneralPreferences.Mode;

                // The AndroidX result API requires registering during creation, before the
                // fragment starts. Because this fragment is the callback, results arrive in
                // OnActivityResult. The same launcher is reused by SetupBluetoothCategory and by
                // the host profile click.
                bluetoothSelectResult = RegisterForActivityResult(new ActivityResultContracts.StartActivityForResult(), this);

                //get a reference to the preference categories for visibility hiding / showing 
                preferenceCategoryWifiConnection = (PreferenceCategory)FindPreference(DeviceSettings.ReservedKeyA);
                // The category references are kept in fields because RemoveAllCategories takes
                // them off the screen, and they must still be reachable to be added back later.
                preferenceCategoryCustomServer = (PreferenceCategory)FindPreference(DeviceSettings.ReservedKeyC);
                preferenceCategoryBluetooth = (PreferenceCategory)FindPreference(DeviceSettings.ReservedKeyB);
                preferenceCategoryConnectedToHW = (PreferenceCategory)FindPreference(DeviceSettings.ReservedKeyF);
                preferenceCategoryUSBConnection = (PreferenceCategory)FindPreference(DeviceSettings.ReservedKeyE);
                preferenceCategoryConnectedToVirtual = (PreferenceCategory)FindPreference(DeviceSettings.ReservedKeyD);

                //get a reference to the Custom Server preferences for visibility hiding / showing
                prefCustomServerAddress = (EditTextPreference)FindPreference(DeviceSettings.EndpointAddressKey);
                prefCustomServerPort = (EditTextPreference)FindPreference(DeviceSettings.EndpointPortKey);

                //save a reference to the ClearDevices preference
                prefClearDevices = FindPreference(DeviceSettings.ReservedKeyG);

                // The key comes from the string table; the list is populated from the LayoutMode
                // enum, with the stored TypedMode as its current value.
                prefRefreshMode = (ListPreference)FindPreference((string)G.DecodeText0512());
                SettingsPreferenceFragmentBase.PopulateListPreference(typeof(LayoutMode), prefRefreshMode, 0, (int)Util.Preferences.GeneralPreferences.TypedMode);

                //setup preference change settings
                SetEnableState(mode);
                SetupConnectionModePreference(mode);

                //setup communications protocol settings
                DeviceStatus currentProtocol = Util.Preferences.GeneralPreferences.OperatingMode;
                // Stays 0 when the stored protocol is not among the offered protocols, so the
                // first protocol is selected in that case.
                int defaultValue = 0;
                ListPreference prefOperatingMode = (ListPreference)FindPreference(DeviceSettings.OperatingModeKey);
                DeviceStatus[] protocols = AppInfo.GetProtocols();
                string[] enumStrings = new string[protocols.Length];
                string[] enumNames = new string[protocols.Length];
                for (int i = 0; i < protocols.Length; i++)
                {
                    // The enum name is the stored value; the localized description is what the
                    // user sees, and both arrays share the same index.
                    enumStrings[i] = protocols[i].ToString();
                    enumNames[i] = ResourceUtilities.GetDescription(protocols[i]);
                    if (protocols[i] == currentProtocol)
                        defaultValue = i;
                }
                prefOperatingMode.SetEntryValues(enumStrings);
                prefOperatingMode.SetEntries(enumNames);
                // The fallback default is the enum's zero value, while SetValueIndex selects the
                // stored protocol.
                prefOperatingMode.SetDefaultValue(default(DeviceStatus).ToString());
                prefOperatingMode.SetValueIndex(defaultValue);

                //setup receiving unknown responses
                prefReceiveUnknownResponses = (CheckBoxPreference)FindPreference(DeviceSettings.AutoConnectKey);
                // Enabled only when the operating mode equals the enum's default value; both
                // change handlers re-apply the same rule.
                prefReceiveUnknownResponses.Enabled = Util.Preferences.GeneralPreferences.OperatingMode == default(DeviceStatus);

                //setup connection retries
                ListPreference prefConnectionRetry = (ListPreference)FindPreference(DeviceSettings.RetryCountKey);
                // Both arrays have seven items and must stay index-aligned with each other and
                // with the switch below.
                string[] connectionRetryEntryValues = { (string)G.DecodeText0692(), (string)G.ReadTextBlock148(), (string)G.ReadTextBlock149(), (string)G.ReadTextBlock150(), (string)G.ReadTextBlock151(), (string)G.ReadTextBlock152(), (string)G.ReadTextBlock153() };
                string[] connectionRetryEntries = { (string)G.ReadTextBlock154(), (string)G.ReadTextBlock155(), (string)G.ReadTextBlock156(), (string)G.ReadTextBlock157(), (string)G.ReadTextBlock158(), (string)G.ReadTextBlock159(), (string)G.ReadTextBlock160() };
                defaultValue = 0;
                // Maps the stored retry count to its list position; for example, 25 gives index 3
                // and 250 gives index 6. Any value not listed, such as 0 or 7, falls back to index
                // 0.
                switch (Util.Preferences.GeneralPreferences.RetryCount)
                {
                    case 5:
                        defaultValue = 1;
                        break;
                    case 10:
                        defaultValue = 2;
                        break;
                    case 25:
                        defaultValue = 3;
                        break;
                    case 50:
                        defaultValue = 4;
                        break;
                    case 100:
                        defaultValue = 5;
                        break;
                    case 250:
                        defaultValue = 6;
                        break;
                }
                // Values, entries and index are set in this order because SetValueIndex looks up
                // the entry value at the given index.
                prefConnectionRetry.SetEntryValues(connectionRetryEntryValues);
                prefConnectionRetry.SetEntries(connectionRetryEntries);
                prefConnectionRetry.SetDefaultValue(connectionRetryEntries[0]);
                prefConnectionRetry.SetValueIndex(defaultValue);
            }
            catch (Exception ex)
            {
                // Logged only; the user sees no dialog for setup failures here, unlike the click
                // handler.
                Util.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Sets up the bluetooth options based on the current list of bonded / paired bluetooth devices.
        /// </summary>
        void SetupBluetoothOptions()
        {
            // With no Bluetooth adapter the method returns early and the device list keeps
            // whatever entries it had.
            BluetoothAdapter bluetoothAdapter = BluetoothAdapter.DefaultAdapter;
            if (bluetoothAdapter == null) return;

            //get a reference to the bluetooth devices list preference
            ListPreference bluetoothSelectionList = (ListPreference)FindPreference(DeviceSettings.HostProfileKey);

            //get the default Bluetooth device
            string lastBTDevice = Util.Preferences.GeneralPreferences.HostProfile.GetAddress();

            // Stays -1 as a "no match" marker when the stored address is not among the bonded
            // devices.
            int defaultBondedDevice = -1;

            //enumerate the choices to addresses and names
            ICollection<BluetoothDevice> bondedDevices = BluetoothHelper.AsDeviceCollection(bluetoothAdapter.BondedDevices);


            // Both arrays are sized from the bonded set, and each index pairs a display name with
            // its address.
            string[] bondedDevicesNames = new string[bondedDevices.Count];
            string[] bondedDevicesAddresses = new string[bondedDevices.Count];

            //get the list of bonded devices and choose the default device if possible
            for (int i = 0; i < bondedDevices.Count; i++)
            {
                // The loop does not stop at a match, so if two devices share the stored address,
                // the last one is selected.
                BluetoothDevice device = bondedDevices.ElementAt(i);
                // Devices without a name are listed by their address, so no entry is blank.
                bondedDevicesNames[i] = device.Name ?? device.Address;
                bondedDevicesAddresses[i] = device.Address;

                //check if this is the default choice device
                if (bondedDevicesAddresses[i] == lastBTDevice)
                    defaultBondedDevice = i;
            }

            //set the choices of Bonded devices and make the default selection
            bluetoothSelectionList.SetEntryValues(bondedDevicesAddresses);
            bluetoothSelectionList.SetEntries(bondedDevicesNames);

            if (defaultBondedDevice >= 0)
            {
                bluetoothSelectionList.SetValueIndex(defaultBondedDevice);
                //don't set the value if we don't have a default.  Otherwise it will overwrite the
                //setting to an invalid value 
            }
        }

        /// <summary>
        /// Removes the preference that is not offered in the Bluetooth category.
        /// </summary>
        void RemoveUnusedBluetoothPreference()
        {
            // The key comes from the string table; if that preference is absent, nothing is
            // removed.
            Preference preference = FindPreference((string)G.DecodeText0682());
            if (preference != null)
                preferenceCategoryBluetooth.RemovePreference(preference);
        }

        /// <summary>
        /// Sets the enabled state for preferences, based on the selected connection mode.
        /// </summary>
        /// <param name="screenSelected"> the currently selected connection mode to configure for.</param>
        void SetEnableState(ConnectionMode screenSelected)
        {
            // Removing every category first means the adds below never duplicate a category that
            // is already shown. The mode-specific categories are added before the common ones.
            RemoveAllCategories();
            SetupWifiCategory(screenSelected);
            SetupCustomServerCategory(screenSelected);
            // Runs last among the mode-specific setups because it can launch the Bluetooth enable
            // request.
            SetupBluetoothCategory(screenSelected);
            AddCommonCategories();
        }

        /// <summary>
        /// Hides the preferences by default.  Depending on the connection mode selected, specific
        /// categories of preferences are shown again.
        /// </summary>
        void RemoveAllCategories()
        {
            // prefClearDevices is removed here as well; only the Usb and Wifi branches add it
            // back.
            PreferenceScreen.RemovePreference(preferenceCategoryBluetooth);
            PreferenceScreen.RemovePreference(preferenceCategoryCustomServer);
            PreferenceScreen.RemovePreference(preferenceCategoryWifiConnection);
            PreferenceScreen.RemovePreference(prefClearDevices);
            PreferenceScreen.RemovePreference(preferenceCategoryConnectedToHW);
            PreferenceScreen.RemovePreference(preferenceCategoryUSBConnection);
            PreferenceScreen.RemovePreference(preferenceCategoryConnectedToVirtual);
        }

        /// <summary>
        /// Shows the categories that are available for every connection mode.
        /// </summary>
        void AddCommonCategories()
        {
            // These three categories are added back whatever the mode.
            PreferenceScreen.AddPreference(preferenceCategoryConnectedToHW);
            PreferenceScreen.AddPreference(preferenceCategoryUSBConnection);
            PreferenceScreen.AddPreference(preferenceCategoryConnectedToVirtual);
        }

        /// <summary>
        /// Shows the Bluetooth settings when Bluetooth is available and selected.
        /// </summary>
        void SetupBluetoothCategory(ConnectionMode screenSelected)
        {
            // Both conditions are needed: the device must report Bluetooth, and Bluetooth must be
            // the selected mode.
            if (BluetoothCapabilities.HasBluetooth(Activity) && screenSelected == ConnectionMode.Bluetooth)
            {
                PreferenceScreen.AddPreference(preferenceCategoryBluetooth);
                RemoveUnusedBluetoothPreference();
                SetupBluetoothOptions();
                // Asks the system to turn Bluetooth on; an OK result runs SetupBluetoothOptions
                // again, so devices paired meanwhile appear.
                BluetoothHelper.RequestEnableBluetooth(Activity, bluetoothSelectResult);
            }
        }

        /// <summary>
        /// Shows the adapter type and custom server settings for the network connection mode.
        /// </summary>
        void SetupCustomServerCategory(ConnectionMode screenSelected)
        {
            // Only the Wifi mode shows the adapter type list and the custom server category.
            if (screenSelected == ConnectionMode.Wifi)
            {
                PreferenceScreen.AddPreference(prefClearDevices);
                PreferenceScreen.AddPreference(preferenceCategoryCustomServer);

                AdapterType selectedKind = Util.Preferences.GeneralPreferences.Choice;
                prefAdapterType = (ListPreference)FindPreference(DeviceSettings.ChoiceKey);
                AdapterType[] kinds = ObdConnection.GetAdapterKinds();
                string[] kindValues = kinds.Select(_ => _.ToString()).ToArray();
                string[] kindNames = kinds.Select(_ => ResourceUtilities.GetDescription(_)).ToArray();
                // IndexOf yields -1 when the stored adapter kind is not in the offered list.
                int kindIndex = kinds.ToList().IndexOf(selectedKind);

                prefAdapterType.SetEntryValues(kindValues);
                prefAdapterType.SetEntries(kindNames);
                prefAdapterType.SetDefaultValue(ObdConnection.DefaultAdapter.ToString());
                prefAdapterType.SetValueIndex(kindIndex);

                // The address and port fields are filled from the stored endpoint before the
                // visibility decision, so the values are in place when the fields are shown.
                NetworkEndpoint endpoint = Util.Preferences.GeneralPreferences.Endpoint;
                prefCustomServerAddress.Text = endpoint.Address.ToString();
                prefCustomServerPort.Text = endpoint.Port.ToString();

                // The address and port fields stay in the category only for the Custom adapter
                // kind; the ChoiceKey branches of both handlers add them back when Custom is
                // chosen.
                if (selectedKind != AdapterType.Custom)
                {
                    preferenceCategoryCustomServer.RemovePreference(prefCustomServerAddress);
                    preferenceCategoryCustomServer.RemovePreference(prefCustomServerPort);
                }
            }
        }

        /// <summary>
        /// Shows the Wi-Fi settings when they are available and selected.
        /// </summary>
        void SetupWifiCategory(ConnectionMode screenSelected)
        {
            // The Wi-Fi connection category is shown only when the optional feature is present and
            // the selected mode is Usb.
            if (BluetoothCapabilities.HasOptionalFeature(Activity) && screenSelected == ConnectionMode.Usb)
            {
                PreferenceScreen.AddPreference(prefClearDevices);
                PreferenceScreen.AddPreference(preferenceCategoryWifiConnection);

                ListPreference routeList = (ListPreference)FindPreference(DeviceSettings.RouteKey);
                ListPreference networkNameList = (ListPreference)FindPreference(DeviceSettings.NetworkNameKey);
                // If either list fails to populate, both lists are disabled instead of letting the
                // exception reach the caller.
                try
                {
                    routeList.Enabled = true;
                    networkNameList.Enabled = true;
                    UpdateRouteList(routeList);
                    UpdateNetworkNameList(networkNameList);
                }
                catch
                {
                    routeList.Enabled = false;
                    networkNameList.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Lists the available routes, using each route's string form as both the entry and the
        /// stored value, and selects the one equal to the saved route.
        /// </summary>
        void UpdateRouteList(ListPreference routeList)
        {
            RouteEntry selectedRoute = Util.Preferences.GeneralPreferences.Route.GetEntry();
            NetworkConstants network = new NetworkConstants(Activity);
            int selectedIndex = -1;
            // Converted to an array so names and matching can be indexed in one pass.
            RouteEntry[] routes = network.GetRouteEntries(true).ToArray();
            string[] routeNames = new string[routes.Length];
            for (int i = 0; i < routes.Length; i++)
            {
                routeNames[i] = routes[i].ToString();
                // Uses Equals, not reference identity, to match the saved route; the last equal
                // route wins.
                if (routes[i].Equals(selectedRoute))
                    selectedIndex = i;
            }

            routeList.SetEntryValues(routeNames);
            routeList.SetEntries(routeNames);
            // With no match the current value is left alone, so a saved route that is not
            // available now is not overwritten.
            if (selectedIndex >= 0)
                routeList.SetValueIndex(selectedIndex);
        }

        /// <summary>
        /// Lists network names, again using the same string for entry and value, and selects the
        /// saved name by ordinal string equality.
        /// </summary>
        void UpdateNetworkNameList(ListPreference networkNameList)
        {
            string selectedName = Util.Preferences.GeneralPreferences.Route.GetNetworkName();
            int selectedIndex = -1;
            string[] networkNames = NetworkConstants.GetNetworkNames().ToArray();
            for (int i = 0; i < networkNames.Length; i++)
            {
                if (networkNames[i] == selectedName)
                    selectedIndex = i;
            }

            networkNameList.SetEntryValues(networkNames);
            networkNameList.SetEntries(networkNames);
            // As with routes, no match leaves the stored value unchanged.
            if (selectedIndex >= 0)
                networkNameList.SetValueIndex(selectedIndex);
        }

        /// <summary>
        /// Sets up the list of the connection modes that this device offers.
        /// </summary>
        void SetupConnectionModePreference(ConnectionMode selectedMode)
        {
            // Only the modes this device reports as available are offered.
            IList<ConnectionMode> modes = BluetoothCapabilities.GetAvailableFeatures(Activity);
            ListPreference prefConnectionMode = (ListPreference)FindPreference(DeviceSettings.ModeKey);
            ConnectionMode defaultMode = ConnectionMode.Wifi;
            string[] entryValues = modes.Select(_ => _.ToString()).ToArray();
            string[] entries = modes.Select(_ => ResourceUtilities.GetDescription(_)).ToArray();
            int valueIndex;
            // Falls back to the first offered mode when the saved mode is not available; for
            // example, with offered modes [Usb, Bluetooth] and a saved Wifi, index 0 shows Usb.
            if (modes.Contains(selectedMode))
                valueIndex = modes.IndexOf(selectedMode);
            else
                valueIndex = 0;


            prefConnectionMode.SetEntryValues(entryValues);
            prefConnectionMode.SetEntries(entries);
            // The default value is Wifi even when Wifi is not among the offered entries.
            prefConnectionMode.SetDefaultValue(defaultMode.ToString());
            prefConnectionMode.SetValueIndex(valueIndex);
        }

        /// <summary>
        /// Fires when the activity result is returned from the request to enable bluetooth
        /// </summary>
        /// <param name="resultObject"></param>
        public void OnActivityResult(Java.Lang.Object resultObject)
        {
            try
            {
                // A null or wrong-typed result, or any result code other than OK, leaves the list
                // and the flag untouched.
                ActivityResult activityResult = resultObject as ActivityResult;
                if (activityResult != null && activityResult.ResultCode == (int)Android.App.Result.Ok)
                {
                    // Reloads paired devices now that Bluetooth is on.
                    SetupBluetoothOptions();

                    // The toast is shown only when the request came from a tap on the host profile
                    // list, not from the automatic request in SetupBluetoothCategory.
                    if (mSelectedNewBluetoothDevice)
                    {
                        Toast.MakeText(Activity, (string)G.ReadTextBlock147(), ToastLength.Long).Show();
                        mSelectedNewBluetoothDevice = false;
                    }
                }
            }
            catch (Exception ex)
            {
                Util.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Use this when creating what to do when your fragment is displayed.
        /// </summary>
        /// <param name="preference"></param>
        public override void OnDisplayPreferenceDialog(Preference preference)
        {
            try
            {
                //handle displaying the dialog associated with the proper key
                if (preference.Key == (string)G.DecodeText0382())
                {
                    ListPreferenceDialogFragmentWithPositiveHelp dialogFrag = ListPreferenceDialogFragmentWithPositiveHelp.NewInstance((string)G.DecodeText0382());
                    // The target fragment links the dialog back to this fragment, and the tag
                    // comes from the string table.
                    dialogFrag.SetTargetFragment(this, 0);
                    dialogFrag.Show(ParentFragmentManager, (string)G.ReadTextBlock146());
                }
                else
                {
                    base.OnDisplayPreferenceDialog(preference);
                }
            }
            catch (Exception ex)
            {
                Util.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Handles the preference click.
        /// </summary>
        /// <returns>
        /// <c>true</c>, if preference click was handled, <c>false</c> otherwise.
        /// </returns>
        /// <param name="preference">Preference.</param>
        public override bool OnPreferenceTreeClick(Preference preference)
        {
            // Acts on values already saved in the general preferences. The base handler result is
            // returned in every case, including after a caught exception.
            try
            {
                string preferenceKey = preference.Key;
                if (preferenceKey == DeviceSettings.HostProfileKey)
                {
                    // The flag is set only when the enable request is actually made.
                    if (BluetoothHelper.RequestEnableBluetooth(Activity, bluetoothSelectResult))
                        mSelectedNewBluetoothDevice = true;
                }
                else if (preferenceKey == DeviceSettings.ExtraFlagKey)
                {
                    // The value is read on the calling thread and captured, so the background task
                    // sends the value seen at click time.
                    bool sendExpectedNumberOfResponses = Util.Preferences.GeneralPreferences.ExtraFlag;
                    Phandler.RunInBackground(() => Util.Clock.GetScanTool().SetSendExpectedNumberOfResponses(sendExpectedNumberOfResponses));
                }
                else if (preferenceKey == DeviceSettings.RetryCountKey)
                {
                    // The new retry count is passed to the connection retry settings.
                    ConnectionRetrySettings.SetRetryCount(Util.Preferences.GeneralPreferences.RetryCount);
                }
                else if (preferenceKey == DeviceSettings.FeatureTwoKey)
                {
                    Util.ApplicationContext.SetFeatureTwo(Util.Preferences.GeneralPreferences.FeatureTwo);
                }
                else if (preferenceKey == DeviceSettings.FeatureThreeKey)
                {
                    Util.Clock.GetScanTool().SetFeatureThree(Util.Preferences.GeneralPreferences.FeatureThree);
                }
                else if (preferenceKey == DeviceSettings.ModeKey)
                {
                    // Rebuilds the visible categories for the newly stored mode.
                    ConnectionMode mode = Util.Preferences.GeneralPreferences.Mode;
                    SetEnableState(mode);
                }
                else if (preferenceKey == DeviceSettings.ChoiceKey)
                {
                    // Removes the address and port fields unless the adapter kind is Custom, in
                    // which case it adds them back.
                    if (Util.Preferences.GeneralPreferences.Choice != AdapterType.Custom)
                    {
                        preferenceCategoryCustomServer.RemovePreference(prefCustomServerAddress);
                        preferenceCategoryCustomServer.RemovePreference(prefCustomServerPort);
                    }
                    else
                    {
                        preferenceCategoryCustomServer.AddPreference(prefCustomServerAddress);
                        preferenceCategoryCustomServer.AddPreference(prefCustomServerPort);
                    }
                }
                else if (preferenceKey == DeviceSettings.OperatingModeKey && prefReceiveUnknownResponses != null)
                {
                    prefReceiveUnknownResponses.Enabled = Util.Preferences.GeneralPreferences.OperatingMode
                                                          == default(DeviceStatus);
                }
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, failures here are shown to the user in a dialog on
                // the activity.
                Util.ErrorReporter.ShowDialogOnActivity(Activity, ex);
            }

            return base.OnPreferenceTreeClick(preference);
        }

        #endregion

        #region Fires when a setting was changed

        /// <summary>
        /// Handles the preference changed.
        /// </summary>
        /// <param name="sharedPreferences">Shared preferences.</param>
        /// <param name="key">Key.</param>
        public override void OnSharedPreferenceChanged(ISharedPreferences sharedPreferences, string key)
        {
            // Applies the same key-by-key actions as the click handler, except for the host
            // profile key, and logs failures instead of showing them.
            try
            {
                if (key == DeviceSettings.ExtraFlagKey)
                {
                    bool sendExpectedNumberOfResponses = Util.Preferences.GeneralPreferences.ExtraFlag;
                    // As in the click handler, the flag is captured before the background task
                    // runs.
                    Phandler.RunInBackground(() => Util.Clock.GetScanTool().SetSendExpectedNumberOfResponses(sendExpectedNumberOfResponses));
                }
                else if (key == DeviceSettings.RetryCountKey)
                {
                    ConnectionRetrySettings.SetRetryCount(Util.Preferences.GeneralPreferences.RetryCount);
                }
                else if (key == DeviceSettings.FeatureTwoKey)
                {
                    Util.ApplicationContext.SetFeatureTwo(Util.Preferences.GeneralPreferences.FeatureTwo);
                }
                else if (key == DeviceSettings.FeatureThreeKey)
                {
                    Util.Clock.GetScanTool().SetFeatureThree(Util.Preferences.GeneralPreferences.FeatureThree);
                }
                else if (key == DeviceSettings.ModeKey)
                {
                    ConnectionMode mode = Util.Preferences.GeneralPreferences.Mode;
                    // Rebuilds the categories, which for the Bluetooth mode can launch the enable
                    // request again.
                    SetEnableState(mode);
                }
                else if (key == DeviceSettings.ChoiceKey)
                {
                    if (Util.Preferences.GeneralPreferences.Choice != AdapterType.Custom)
                    {
                        preferenceCategoryCustomServer.RemovePreference(prefCustomServerAddress);
                        preferenceCategoryCustomServer.RemovePreference(prefCustomServerPort);
                    }
                    else
                    {
                        preferenceCategoryCustomServer.AddPreference(prefCustomServerAddress);
                        preferenceCategoryCustomServer.AddPreference(prefCustomServerPort);
                    }
                }
                else if (key == DeviceSettings.OperatingModeKey && prefReceiveUnknownResponses != null)
                {
                    // The same default-protocol rule as during creation decides whether the check
                    // box is enabled.
                    prefReceiveUnknownResponses.Enabled = Util.Preferences.GeneralPreferences.OperatingMode
                                                          == default(DeviceStatus);
                }
            }
            catch (Exception ex)
            {
                Util.ErrorReporter.LogException(ex);
            }
        }

        #endregion
    }
}
