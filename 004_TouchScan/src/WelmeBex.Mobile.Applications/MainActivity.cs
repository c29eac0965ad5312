/*
 * Runs the app's main launcher screen: a paged dashboard with bullet indicators, a
 * connect/disconnect button whose look follows the connection status, and reactions to connection,
 * vehicle, monitor and purchase events raised by the shared AppCore services. OnCreate subscribes
 * to the connection, vehicle and monitor events and OnDestroy removes them, while OnStart and
 * OnStop add and remove the purchase handlers. A connect request goes from ConnectButton_Click
 * into TryOpenBluetooth, which may detour through a communication-type selector, a paired-device
 * picker or the location-permission flow; each of these calls back into TryOpenBluetooth until it
 * reaches AppCore.Vehicles.OnActivityStarted. A newly detected vehicle leads to setup dialogs that
 * can save it and open the add-on store. The store flow shares loadingExtrasDialog and
 * extrasLoadCancelled across several asynchronous purchase callbacks.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Views;
using Android.Widget;

using AndroidX.Activity.Result;
using AndroidX.Core.Content.Resources;
using AndroidX.ViewPager2.Widget;

using WelmeBex.Resources;
using WelmeBex.Resources.General;
using WelmeBex.Mobile.Applications.Dashboard;
using WelmeBex.Mobile.Applications.Settings;

using AddOnDownloads;
using App.Devices;
using App.Helpers;
using App.Localization;
using ApplicationModel;
using Calculations;
using Dashboards;
using NetworkSelection;
using Sensors;

namespace WelmeBex.Mobile.Applications
{
    /// <summary>
    /// Orientation and ScreenSize changes are handled in place rather than by recreating the
    /// activity, so a rotation does not run OnCreate again and does not repeat its event
    /// subscriptions. The intent filters also open this screen when a USB device matching the
    /// device_filter resource is attached, or when a browsable view intent uses the app's custom
    /// data scheme.
    /// </summary>
    [Activity(Label = "OBD Fusion", 
              Name = "welmebex.mobile.applications.touchscan.MainActivity",
              MainLauncher = true, 
              Icon = "@mipmap/icon",
              ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | 
                                     Android.Content.PM.ConfigChanges.ScreenSize)]
    [IntentFilter(new String[] { "android.hardware.usb.action.USB_DEVICE_ATTACHED" }, Categories = new String[] { "android.intent.category.CAR_MODE" })]
    [MetaData("android.hardware.usb.action.USB_DEVICE_ATTACHED", Resource = "@xml/device_filter")]
    [IntentFilter(new[] { Android.Content.Intent.ActionView }, Categories = new[] { Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable }, DataScheme = "obdfusion")]
    public class MainActivity : Panel, View.IOnTouchListener
    {
        // OnRequestPermissionsResult retries the connection only for this request code, and only
        // while the mode is BluetoothLE.
        private const Int32 LocationPermissionRequestCode = 0;
        // Request code used when starting LocationDisclosureActivity, both from TryOpenBluetooth
        // and from ShowLocationDisclosure.
        private const Int32 LocationDisclosureRequestCode = 40000;

        // Registered in OnCreate and handed to BluetoothHelper.RequestEnableBluetooth, which uses
        // it to ask the user to turn Bluetooth on.
        private ActivityResultLauncher activityResultLauncher;
        private Button connectButton;
        private ImageButton settingsButton;
        private ImageButton saveLogButton;
        private ImageButton vehicleButton;
        private ImageView connectionProgress1;
        private TextView connectButtonTextView;
        private DialogManager dialogManager;
        // Records whether keep-screen-on was already set when monitoring started, so that
        // Monitor_Stopped clears only a flag that monitoring set itself.
        private Boolean wasKeepScreenOn;

        private ViewPager2 dashboardViewPager;
        private LinearLayout dots;
        // Holds one bullet per dashboard page, in page order. It stays null when the pager has one
        // page or none, because CreatePagerBullets then creates nothing.
        private Button[] dotsButtons;

        // The "loading extras" dialog currently on screen, or null. Dismissal and cancel both
        // clear it, so a later dismiss call finds nothing to close.
        private AlertDialog loadingExtrasDialog;
        // Set by the dialog's cancel button and reset to false at the start of each extras load;
        // while it is true, PurchaseService_PurchasesUpdated ignores results.
        private Boolean extrasLoadCancelled;

        // Static, so it lasts for the whole process rather than for one activity instance; only
        // the first OnCreate in a process shows the debugging toast and may jump to the dashboard.
        private static Boolean IsFirstLaunch = true;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Runs before the layout and before any connection code, so a mode switched by the
            // launch intent is already in the preferences when TryOpenBluetooth later reads them.
            this.HandleLaunchIntent();
            this.RequestWindowFeature(WindowFeatures.NoTitle);
            base.Window.AddFlags(WindowManagerFlags.Fullscreen);
            this.SetContentView(Resource.Layout.Main);
            Xamarin.Essentials.Platform.Init(this, bundle);
            this.dialogManager = new DialogManager(this);
            DialogHelper.CheckConsent(this, this.dialogManager);

            var shouldLaunchToDashboard =
                MainActivity.IsFirstLaunch &&
                AppCore.Preferences.ConnectionPreferences.StartInDashboard;

            if (MainActivity.IsFirstLaunch)
            {
                MainActivity.IsFirstLaunch = false;

                if (AppCore.Preferences.ConnectionPreferences.EnableDebugging)
                {
                    Toast.MakeText(this, Strings.DebuggingEnabledWarning, ToastLength.Long).Show();
                }
            }  

            // ================ SET UP CONNECTION EVENTS ================ //
            AppCore.Clock.GetConnection().AddStatusChanged(new EventHandler<ConnectionStatusEventArgs>(this.Connection_StatusChanged));
            // These subscriptions live for the activity's lifetime; OnDestroy removes each of them
            // with a matching delegate.
            AppCore.Clock.GetConnection().AddConnectionChangedHandler(new EventHandler<ConnectionChangedEventArgs>(this.Connection_ConnectionChanged));
         
            // ================ SET UP VEHICLE EVENTS ================ //
            AppCore.ConnectionService.AddNewVehicleDetected(new EventHandler<NewVehicleEventArgs>(this.ConnectionService_NewVehicleDetected));
            AppCore.ConnectionService.AddVehicleChoiceRequired(new EventHandler<VehicleChoiceEventArgs>(this.ConnectionService_VehicleChoiceRequired));

            // ================ SET UP MONITOR EVENTS ================ //
            AppCore.Clock.GetMonitor().AddEcuSelectionRequested(new EventHandler<EcuSelectionEventArgs>(this.Monitor_EcuSelectionRequested));
            AppCore.Clock.GetMonitor().AddMonitoringStarted(new EventHandler(this.Monitor_Started));
            // Monitor_Started and Monitor_Stopped work as a pair around wasKeepScreenOn, so they
            // are registered together.
            AppCore.Clock.GetMonitor().AddMonitoringStopped(new EventHandler<NotificationStateArgs>(this.Monitor_Stopped));

            // ================ SET UP USER INTERFACE ================ //
            this.connectButton = this.FindViewById<Button>(Resource.Id.Main_ConnectDisconnectButton);
            this.connectionProgress1 = this.FindViewById<ImageView>(Resource.Id.Main_ConnectionStatusImage);
            this.connectButtonTextView = this.FindViewById<TextView>(Resource.Id.Main_ConnectionStatusText);
            this.dots = FindViewById<LinearLayout>(Resource.Id.Main_PagerFooterLayout);
            this.dashboardViewPager = FindViewById<ViewPager2>(Resource.Id.Main_ViewPager);
       
            // Set up the adapter
            this.dashboardViewPager.Adapter = new MainDashboardPagerAdapter(this);

            // Must run after the adapter is assigned, because the number of bullets is read from
            // Adapter.ItemCount.
            this.CreatePagerBullets();
            // The listener receives the bullet array, which is null when there are fewer than two
            // pages.
            PageIndicatorListener pageChanged = new PageIndicatorListener(this.dotsButtons);
            this.dashboardViewPager.RegisterOnPageChangeCallback(pageChanged);

            this.settingsButton = this.FindViewById<ImageButton>(Resource.Id.Main_MenuButton);
            // Only a permitted user gets the settings click handler; for anyone else the button is
            // removed from the layout with Gone, which frees its space, rather than merely hidden.
            if (ActivityMenuHandler.CanAccessSettings(this))
            {
                this.settingsButton.Click += this.oButtonSettings_Click;
            }
            else
            {
                this.settingsButton.Visibility = ViewStates.Gone;
            }
            this.saveLogButton = this.FindViewById<ImageButton>(Resource.Id.Main_HelpButton);
            // Despite the field's name, this button opens a web view through SaveLogButton_Click.
            this.saveLogButton.Click += SaveLogButton_Click;

            this.vehicleButton = this.FindViewById<ImageButton>(Resource.Id.Main_VehicleEditorButton);
            this.vehicleButton.Click += VehicleButton_Click;

            this.saveLogButton.SetImageResource(Resource.Drawable.save_log_icon3);
            this.vehicleButton.SetImageResource(Resource.Drawable.car_icon);

            this.connectButton.Click += this.ConnectButton_Click;

            // The status event fires only on changes, so the button, label and progress image are
            // brought in line with the current status by hand here.
            this.OnConnectionStatusChanged(AppCore.Clock.GetConnection().GetStatus());

            // ================ SET UP ACTIVITY RESULT CALLBACKS ================ //
            // Create an activity result to handle permissions for Bluetooth and GPS functionality
            this.activityResultLauncher = RegisterForActivityResult(new AndroidX.Activity.Result.Contract.ActivityResultContracts.StartActivityForResult(), default);

            // Start in dashboard
            if(shouldLaunchToDashboard)
            {
                // The dashboard opens on top of this fully set-up screen, so pressing back returns
                // here with the event handlers already in place.
                StartActivity(new Intent(this, typeof(DashboardActivity)));
            }
        }

        /// <summary>
        /// Turns the keep-screen-on flag off again when monitoring stops, unless it was already on before.
        /// </summary>
        private void Monitor_Stopped(Object sender, NotificationStateArgs e)
        {
            try
            {
                // Example: if the window already kept the screen on before monitoring began,
                // wasKeepScreenOn is true and the flag is left set when monitoring stops.
                if (!this.wasKeepScreenOn)
                {
                    WindowHelper.ClearKeepScreenOn(this, this.Window);
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Keeps the screen on while monitoring runs.
        /// </summary>
        private void Monitor_Started(Object sender, EventArgs e)
        {
            try
            {
                this.wasKeepScreenOn = WindowHelper.IsKeepScreenOn(this.Window);
                WindowHelper.SetKeepScreenOn(this, this.Window);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        protected override void OnStart()
        {
            try
            {
                // The error reporter uses this activity's dialog manager only while the activity
                // is started; OnStop detaches it again.
                AppCore.ErrorReporter.Attach(this.dialogManager);
                base.OnStart();
                AppCore.PurchaseService.PurchasesUpdated += this.PurchaseService_PurchasesUpdated;
                // Purchases are restored only while the service reports they have not been
                // restored yet. The ProductsRefreshed handler is added just for that case, and it
                // removes itself after its first call.
                if (!AppCore.PurchaseService.PurchasesRestored)
                {
                    AppCore.PurchaseService.ProductsRefreshed += this.PurchaseService_ProductsRefreshed;
                    AppCore.PurchaseService.RestorePurchases();
                }
                AppCore.PurchaseService.PendingPurchasesChanged += this.PurchaseService_PendingPurchasesChanged;
                // Starts the trouble-code sync, passing the report title label.
                TroubleCodeReporter.StartSync(TroubleCodeReporter.ReportLabels.ReportTitle);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        protected override void OnStop()
        {
            try
            {
               // Mirrors OnStart, so errors stop being routed to this activity's dialog manager
               // once it is no longer visible.
               AppCore.ErrorReporter.Detach(this.dialogManager);
               base.OnStop();
               AppCore.PurchaseService.PurchasesUpdated -= this.PurchaseService_PurchasesUpdated;
               // Removed here unconditionally, even though OnStart adds it only when a restore was
               // pending; the handler also removes itself after its first call.
               AppCore.PurchaseService.ProductsRefreshed -= this.PurchaseService_ProductsRefreshed;
               AppCore.PurchaseService.PendingPurchasesChanged -= this.PurchaseService_PendingPurchasesChanged;
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        protected override void OnDestroy()
        {
            try
            {
                // Unsubscribe event handlers
                AppCore.Clock.GetConnection().RemoveStatusChanged(new EventHandler<ConnectionStatusEventArgs>(this.Connection_StatusChanged));
                AppCore.Clock.GetConnection().RemoveConnectionChangedHandler(new EventHandler<ConnectionChangedEventArgs>(this.Connection_ConnectionChanged));
                AppCore.ConnectionService.RemoveNewVehicleDetected(new EventHandler<NewVehicleEventArgs>(this.ConnectionService_NewVehicleDetected));
                AppCore.ConnectionService.RemoveVehicleChoiceRequired(new EventHandler<VehicleChoiceEventArgs>(this.ConnectionService_VehicleChoiceRequired));
                AppCore.Clock.GetMonitor().RemoveEcuSelectionRequested(new EventHandler<EcuSelectionEventArgs>(this.Monitor_EcuSelectionRequested));
                AppCore.Clock.GetMonitor().RemoveMonitoringStarted(new EventHandler(this.Monitor_Started));
                AppCore.Clock.GetMonitor().RemoveMonitoringStopped(new EventHandler<NotificationStateArgs>(this.Monitor_Stopped));

                // Disposed only after the handlers are removed, so no event still routes to code
                // using this manager; the field is then cleared.
                this.dialogManager.Dispose();
                this.dialogManager = null;
            }
            catch (Exception ex)
            {
               AppCore.ErrorReporter.LogException(ex);
            }
            finally
            {
                // In finally so that base.OnDestroy always runs, even when unsubscribing or
                // disposing throws.
                base.OnDestroy();
            }
        }

        protected override void OnResume()
        {
            // The provider's tag is refreshed only when the application reports it is not in the
            // foreground, which is when the app is coming back from the background.
            if (!StaticApplication.IsInForeground)
            {
                DropboxProvider.Tag.Refresh();
            }
            base.OnResume();
        }

        protected override void OnFinished()
        {
            try
            {
                // IsAllowed comes from the Panel base. Inside this branch it is true, so
                // auto-connect is switched on and ResumeAutoConnect is posted to the UI thread
                // instead of running inline.
                if (this.IsAllowed)
                {
                    AppCore.Vehicles.IsAutoConnecting = this.IsAllowed;
                    ThreadHelper.PostToUiThreadGuarded(new Action(AppCore.Vehicles.ResumeAutoConnect));
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        private void CreatePagerBullets()
        {
            // Create the bullets
            int dotsCount = this.dashboardViewPager.Adapter.ItemCount;

            // With zero or one page, no indicator is needed, so no bullets are created.
            if (dotsCount > 1)
            {
                // Vertical dimensions shouldn't change
                int verticalDimensionDp = this.dpToPx(30f);
                // Horizontal dimensions of the width at start
                int widthDp = this.dpToPx(15f);

                // Initially instantiate the bullets as unselected
                this.dotsButtons = new Button[dotsCount];

                for (int loopVariable = 0; loopVariable < dotsCount; loopVariable += 1)
                {
                    // Every bullet starts with the unselected background; PageIndicatorListener
                    // works on these same button objects as pages change.
                    Button dotButton = new Button(this);
                    // Set the button as being unselected
                    dotButton.SetBackgroundResource(Resource.Drawable.page_unselected);
                    // Set the layout parameters
                    dotButton.LayoutParameters = new ViewGroup.LayoutParams(widthDp, verticalDimensionDp);
                    // Add to the view and array
                    this.dotsButtons[loopVariable] = dotButton;
                    this.dots.AddView(dotButton);
                }
            }
        }

        // Converts density-independent pixels to pixels, truncating toward zero. Example: 15 dp at
        // a density of 1.5 gives 22.5, returned as 22.
        private Int32 dpToPx(Single dp)
        {
            Single density = this.Resources.DisplayMetrics.Density;
            return (Int32)(dp * density);
        }

        private void HandleLaunchIntent()
        {
            try
            {
                // Attempt to get the intent from the activity
                Intent intent = this.Intent;

                // When the launch intent's action equals the text that StringTable returns, the
                // connection mode is set to Wifi before anything else reads it.
                if (intent != null && intent.Action == StringTable.DecodeText0902())
                {
                    AppCore.Preferences.GeneralPreferences.Mode = ConnectionMode.Wifi;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Prepares the selected communication type and starts the connection.
        /// </summary>
        private void TryOpenBluetooth()
        {
            // The scan-tool options are applied before any early return, so they follow the
            // current preferences even when this call only opens a dialog.
            AppCore.Clock.GetScanTool().ApplyOptions(AppCore.Preferences.GeneralPreferences);

            // The selector dialog saves the chosen mode and calls this method again, so the
            // connection attempt continues from that second call.
            if (this.ShouldPromptForCommunicationType())
            {
                this.ShowCommunicationSelectorDialog();
                return;
            }

            // Starts true, and each branch that hands off to a dialog, a permission request or an
            // activity sets it to false. Modes other than Bluetooth and BluetoothLE skip both
            // branches and connect directly.
            Boolean proceed = true;
            IEnumerable<Action> selectableActions = null;
            ConnectionMode communicationType = AppCore.Preferences.GeneralPreferences.Mode;

            if (communicationType == ConnectionMode.Bluetooth)
            {
                // A true result from RequestEnableBluetooth stops this attempt; a false result
                // lets it continue to the paired devices.
                proceed = !BluetoothHelper.RequestEnableBluetooth(this, this.activityResultLauncher);
                if (proceed)
                {
                    BluetoothAdapter bluetoothAdapter = BluetoothAdapter.DefaultAdapter;
                    if (bluetoothAdapter == null)
                    {
                        // These exceptions travel up to ConnectButton_Click, whose catch block
                        // shows the message on this activity.
                        throw new Exception(Strings.BluetoothIsNotAvailableOnDeviceText);
                    }

                    ICollection<BluetoothDevice> adapter = bluetoothAdapter.BondedDevices;
                    // The bonded set is replaced with the helper's collection, and that collection
                    // is what gets counted and offered.
                    adapter = BluetoothHelper.AsDeviceCollection(adapter);

                    if (adapter.Count == 0)
                    {
                        throw new Exception(Strings.NoPairedBluetoothAdaptersAndroidWarning);
                    }

                    // With persistent device selection on, every paired device other than the
                    // saved one becomes a selectable action, and the connection starts
                    // immediately.
                    if (AppCore.Preferences.GeneralPreferences.DisplayPersistentDeviceSelection)
                    {
                        selectableActions = new BondedDeviceEnumerable(adapter, AppCore.Preferences.GeneralPreferences.HostProfile.GetAddress());
                    }
                    else if (string.IsNullOrEmpty(AppCore.Preferences.GeneralPreferences.HostProfile.GetAddress()))
                    {
                        // Show the dialog for the user to select a device.
                        proceed = false;
                        this.ShowBluetoothDevicePickerDialog(adapter);
                    }
                }
            }
            else if (communicationType == ConnectionMode.BluetoothLE)
            {
                proceed = !BluetoothHelper.RequestEnableBluetooth(this, this.activityResultLauncher);
                // BluetoothLE also needs the location permissions. When they are all granted, the
                // connection proceeds just as for any other mode.
                if (proceed && !LocationPermissions.AllPermissionsGranted)
                {
                    // If Android says to show a rationale, the user sees an OK dialog first, and
                    // closing it opens the disclosure screen.
                    if (LocationPermissions.ShouldShowRationale(this))
                    {
                        proceed = false;
                        DialogHelper.ShowOkDialog(this, Strings.LocationPermissionRationaleBleText, Strings.LocationPermissionRequiredText, new Action(this.ShowLocationDisclosure));
                    }
                    else
                    {
                        proceed = false;
                        // Example: with a count of 0 or 1, the disclosure activity is shown; at 2
                        // or more, the permissions are requested directly. The permission result
                        // then comes back through OnRequestPermissionsResult.
                        if (AppCore.Preferences.ConnectionPreferences.LocationPermissionCount < 2)
                        {
                            Intent intent = new Intent(this, typeof(LocationDisclosureActivity));
                            this.StartActivityForResult(intent, LocationDisclosureRequestCode);
                        }
                        else
                        {
                            LocationPermissions.RequestPermissionsInitial(this);
                        }
                    }
                }
            }

            if (proceed)
            {
                // The connection state carries this activity's dialog manager, plus the device
                // actions when persistent selection built them; otherwise it carries null.
                SensorState state = new SensorState(this.dialogManager)
                {
                    Actions = selectableActions
                };

                AppCore.Vehicles.OnActivityStarted(this, state);
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, String[] permissions, Android.Content.PM.Permission[] grantResults)
        {
            try
            {
                base.OnRequestPermissionsResult(requestCode, permissions, grantResults);

                // Only the first grant result is checked, and only in BluetoothLE mode. A denial,
                // or any other request code, does nothing more.
                if (requestCode == LocationPermissionRequestCode &&
                    AppCore.Preferences.GeneralPreferences.Mode == ConnectionMode.BluetoothLE &&
                    (grantResults.Length > 0) && grantResults[0] == Android.Content.PM.Permission.Granted)
                {
                    // Permission was granted - proceed as normal.
                    this.TryOpenBluetooth();
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Determines whether the user has to choose the communication type first.
        /// </summary>
        /// <returns><c>true</c> if the communication type selector must be shown; otherwise, <c>false</c>.</returns>
        private Boolean ShouldPromptForCommunicationType()
        {
            // When the user has asked to be prompted every time, the selector is shown before
            // every connection attempt.
            if (AppCore.Preferences.GeneralPreferences.AlwaysPromptForCommunicationType)
            {
                return true;
            }

            // Example: with FeatureSix false, the mode Bluetooth and an empty saved address, this
            // returns true. After a pick in the selector sets FeatureSix to true, it returns
            // false.
            return !AppCore.Preferences.GeneralPreferences.FeatureSix &&
                   AppCore.Preferences.GeneralPreferences.Mode == ConnectionMode.Bluetooth &&
                   string.IsNullOrEmpty(AppCore.Preferences.GeneralPreferences.HostProfile.GetAddress());
        }

        /// <summary>
        /// Shows the communication selector dialog.
        /// </summary>
        private void ShowCommunicationSelectorDialog()
        {
            IList<ConnectionMode> supportedCommunicationTypes = BluetoothCapabilities.GetAvailableFeatures(this);

            String[] supportedCommunicationDescriptions = 
                (from categoryValue in supportedCommunicationTypes select ResourceUtilities.GetDescription(categoryValue)).ToArray();


            AlertDialog.Builder dialogBuilder =
                new AlertDialog.Builder(this)
                .SetTitle(Strings.CommunicationTypeText)
                    .SetSingleChoiceItems(
                    supportedCommunicationDescriptions,
                    -1,
                    (sender, eventArgs) =>
                    {
                        try
                        {
                            // We clicked an option so change the communication type to what was selected
                            AppCore.Preferences.GeneralPreferences.Mode = supportedCommunicationTypes[eventArgs.Which];
                            // Setting FeatureSix stops ShouldPromptForCommunicationType from
                            // asking again on the same grounds when TryOpenBluetooth runs next.
                            AppCore.Preferences.GeneralPreferences.FeatureSix = true;

                            AlertDialog dialog = sender as AlertDialog;
                            if (dialog != null)
                            {
                                // The dialog is closed before re-entering TryOpenBluetooth, which
                                // may open another dialog of its own.
                                dialog.Dismiss();
                                dialog.Dispose();
                            }

                            this.TryOpenBluetooth();

                        }
                        catch (Exception ex)
                        {
                            // A failure while connecting is shown to the user, not only logged.
                            AppCore.ErrorReporter.ShowErrorOnActivity(this, ex);
                        }
                    });
            dialogBuilder.Show();
        }

        /// <summary>
        /// Shows the Bluetooth device picker dialog.
        /// </summary>
        /// <param name="devices">The paired devices.</param>
        private void ShowBluetoothDevicePickerDialog(ICollection<BluetoothDevice> devices)
        {
            // These two lists run in parallel: the label at index i belongs to the address at
            // index i. A device without a name is labelled by its address.
            List<String> descriptions = new List<String>(devices.Count);
            List<String> addresses = new List<String>(devices.Count);
            foreach (BluetoothDevice device in devices)
            {
                descriptions.Add(device.Name ?? device.Address);
                addresses.Add(device.Address);
            }

            AlertDialog.Builder dialogBuilder =
            new AlertDialog.Builder(this)
            .SetTitle(Strings.SelectBluetoothDeviceText)
               .SetSingleChoiceItems(
                   descriptions.ToArray(),
                   -1,
                   (sender, eventArgs) =>
                   {
                       try
                       {
                           // The chosen device's address is stored in the preferences. The
                           // re-entered TryOpenBluetooth then finds a non-empty address and
                           // connects without showing the picker again.
                           AppCore.Preferences.GeneralPreferences.SetHostProfileName(addresses[eventArgs.Which]);

                           AlertDialog dialog = sender as AlertDialog;
                           if (dialog != null)
                           {
                               dialog.Dismiss();
                               dialog.Dispose();
                           }
                           this.TryOpenBluetooth();

                       }
                       catch (Exception ex)
                       {
                           AppCore.ErrorReporter.ShowErrorOnActivity(this, ex);
                       }
                   });
            dialogBuilder.Show();
        }

        /// <summary>
        /// Called when the connection status changes.
        /// </summary>
        /// <param name="connectionStatus">The connection status.</param>
        private void OnConnectionStatusChanged(ConnectorStatus connectionStatus)
        {
            // The three states each set the progress image, the label, the icon and whether the
            // button is enabled; any other status value leaves the UI as it is.
            if (connectionStatus == ConnectorStatus.Disconnected)
            {
                this.connectionProgress1.Visibility = ViewStates.Invisible;
                // The background may be a static image rather than an animation, so the cast can
                // yield null; in that case there is nothing to stop.
                var animationDrawable = this.connectionProgress1.Background as AnimationDrawable;

                if (animationDrawable != null)
                {
                    animationDrawable.Stop();
                }

                this.connectButtonTextView.Text = Strings.NotConnectedText;
                this.connectButton.Text = Strings.ConnectText;
                this.connectButton.SetCompoundDrawablesWithIntrinsicBounds
                                   (
                                        ResourcesCompat.GetDrawable
                                        (
                                            this.Resources,
                                            Resource.Drawable.ic_connect,
                                            null
                                        ),
                                        null,
                                        null,
                                        null
                                    );

                this.connectButton.Enabled = true;
            }
            else if (connectionStatus == ConnectorStatus.Connecting)
            {
                this.connectionProgress1.Visibility = ViewStates.Visible;
                // The animated background is set first and then started; the button text keeps
                // whatever value it had before.
                this.connectionProgress1.SetBackgroundResource(Resource.Drawable.progress);
                AnimationDrawable animationDrawable = this.connectionProgress1.Background as AnimationDrawable;

                if (animationDrawable != null)
                {
                    animationDrawable.Start();
                }

                this.connectButtonTextView.Text = Strings.ConnectingText;
                this.connectButton.SetCompoundDrawablesWithIntrinsicBounds
                                   (
                                        ResourcesCompat.GetDrawable
                                        (
                                            this.Resources,
                                            Resource.Drawable.ic_connecting,
                                            null
                                        ),
                                        null,
                                        null,
                                        null
                                    );

                // Disabled while connecting, so a second tap cannot start another attempt.
                this.connectButton.Enabled = false;
            }
            else if (connectionStatus == ConnectorStatus.Connected)
            {
                this.connectionProgress1.Visibility = ViewStates.Visible;
                var animationDrawable = this.connectionProgress1.Background as AnimationDrawable;
                if(animationDrawable != null)
                {
                    // Any running animation is stopped before it is replaced with the static
                    // image.
                    animationDrawable.Stop();
                }
                this.connectionProgress1.SetBackgroundResource(Resource.Drawable.progress_static);
                this.connectButtonTextView.Text = Strings.ConnectedText;
                // The Disconnect label matches ConnectButton_Click, which pauses the connection
                // when it finds one open.
                this.connectButton.Text = Strings.DisconnectText;
                this.connectButton.SetCompoundDrawablesWithIntrinsicBounds
                                   (
                                        ResourcesCompat.GetDrawable
                                        (
                                            this.Resources,
                                            Resource.Drawable.ic_disconnect,
                                            null
                                        ),
                                        null,
                                        null, 
                                        null
                                    );

                this.connectButton.Enabled = true;
            }
            
        }

        /// <summary>
        /// Handles the Click event of the oButtonSettings control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void oButtonSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // The popup reuses OnCreateOptionsMenu for its items, so it shows the same entries
                // and the same debug visibility. Clicks go to ActivityMenuHandler, not to
                // OnOptionsItemSelected.
                PopupMenu optionsMenu = new PopupMenu(this, this.settingsButton);
                this.OnCreateOptionsMenu(optionsMenu.Menu);
                optionsMenu.SetOnMenuItemClickListener(new ActivityMenuHandler(this));
                optionsMenu.Show();
            }
            #region Exception Handling
            catch (Exception ex)
            {
                AppCore.ErrorReporter.ShowErrorOnActivity(this, ex);
            }
            #endregion
        }

        /// <summary>
        /// Handles the Click event of the VehicleButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void VehicleButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Can we launch this yet?
                if (!DashboardRepository.IsDatabaseLoaded())
                {
                    DialogHelper.ShowOkDialog
                    (
                       this,
                       Strings.VehicleDatabaseInitializingTryAgainSoonText,
                       Strings.VehicleDatabaseInitializingCaption,
                       null
                    );
                }
                else
                {
                    // Launch the vehicle editor
                    StartActivity(new Intent(this, typeof(VehicleEditorActivity)));
                }
            }
            #region Exception Handling
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
            #endregion
        }

        /// <summary>
        /// Handles the Click event of the saveLogButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void SaveLogButton_Click(object sender, EventArgs e)
        {
            try
            {
                WebviewLauncher.OpenWebview(this);
            }
            #region Exception Handling
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
            #endregion
        }

        public override void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo)
        {
            base.OnCreateContextMenu(menu, v, menuInfo);

            // Fills the context menu from the same menu resource as the options menu, so both show
            // the same items.
            MenuInflater inflater = new MenuInflater(this);

            // Inflate the menu
            inflater.Inflate(Resource.Menu.MainOptionsMenu, menu);

            // Only show the status menu item while debugging is enabled.
            menu.FindItem(Resource.Id.MainOptionsMenu_SendDebugInformation).SetVisible(AppCore.Preferences.ConnectionPreferences.EnableDebugging);
        }

        public override Boolean OnContextItemSelected(IMenuItem item)
        {
            // Context-menu clicks go to the options handler, so both menus share one set of
            // actions.
            return this.OnOptionsItemSelected(item);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            base.OnCreateOptionsMenu(menu);

            MenuInflater inflater = new MenuInflater(this);

            // Inflate the menu
            inflater.Inflate(Resource.Menu.MainOptionsMenu, menu);

            // Only show the status menu item while debugging is enabled.
            menu.FindItem(Resource.Id.MainOptionsMenu_SendDebugInformation).SetVisible(AppCore.Preferences.ConnectionPreferences.EnableDebugging);

            return true;
        }

        // Handles exit and the debug-information item itself, and passes every other item to the
        // base class.
        public override Boolean OnOptionsItemSelected(IMenuItem item)
        {
            try
            {
                switch (item.ItemId)
                {
                    case Resource.Id.MainOptionsMenu_ExitItem:
                        StaticApplication.ShowShutdownDialog(this);
                        return true;

                    case Resource.Id.MainOptionsMenu_SendDebugInformation:
                        FeedbackMailer.PromptForDescription(this);
                        return true;

                    default:
                        return base.OnOptionsItemSelected(item);
                }
            }
            #region Exception Handling
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
            #endregion
            // Reached only when the code above threw, and then the click is reported as not
            // handled.
            return false;
        }

        /// <summary>
        /// Handles the status change of the connection.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="ConnectionStatusEventArgs"/> instance containing the event data.</param>
        private void Connection_StatusChanged(Object sender, ConnectionStatusEventArgs e)
        {
            try
            {
                // The views may be touched only on the UI thread, so the status update is sent
                // there first.
                ThreadHelper.RunOnUiThreadGuarded(this,
                () =>
                {
                    this.OnConnectionStatusChanged(e.GetStatus());
                });
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Asks for a rating after the user has connected often enough.
        /// </summary>
        private void Connection_ConnectionChanged(Object sender, ConnectionChangedEventArgs e)
        {
            try
            {
                // The rating dialog appears only on a fresh, non-reconnect connection while
                // rate-me is not disabled. Example: a PageSize of 4 shows it; 3 does not.
                if (!e.IsReconnect() && e.IsConnected() &&
                    !AppCore.Preferences.ConnectionPreferences.DisableRateMe &&
                    AppCore.Preferences.ConnectionPreferences.PageSize > 3)
                {
                    ThreadHelper.RunOnUiThreadGuarded(this, new Action(this.ShowRateMeDialog));
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        private void PurchaseService_PendingPurchasesChanged(Object sender, PendingIdentifiersEventArgs e)
        {
            try
            {
                // Passes the identifiers of the changed pending purchases to the service, which
                // shows the message on this activity.
                AppCore.PurchaseService.ShowPendingPurchaseMessage(this, e.Identifiers);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        private void ConnectionService_NewVehicleDetected(Object sender, NewVehicleEventArgs e)
        {
            // Posted to the UI thread because the dialogs below create views. The vehicle and its
            // enhanced flag are bundled into one object for the dialog chain.
            ThreadHelper.PostToUiThreadGuarded(() =>
            {
                Vehicle2 vehicleDetails = new Vehicle2();
                vehicleDetails.SetVehicle(e.GetVehicle());
                vehicleDetails.SetIsEnhanced(e.IsEnhanced());
                this.ShowNewVehicleDialog(vehicleDetails, true);
            });
        }

        // Shows the dialog without the confirmation wording; SaveEnhancedVehicle calls this after
        // the user has already picked a vehicle.
        private void ShowNewVehicleDialog(Vehicle2 vehicleDetails)
        {
            this.ShowNewVehicleDialog(vehicleDetails, false);
        }

        /// <summary>
        /// Shows the dialog for a vehicle that is connected for the first time.
        /// </summary>
        /// <param name="vehicleDetails">The vehicle and whether it is enhanced.</param>
        /// <param name="withConfirmation">Whether the message asks for confirmation.</param>
        private void ShowNewVehicleDialog(Vehicle2 vehicleDetails, Boolean withConfirmation)
        {
            Vehicle vehicle = vehicleDetails.GetVehicle();
            Boolean isEnhanced = vehicleDetails.IsEnhanced();
            if (isEnhanced && vehicle != null)
            {
                // An enhanced vehicle is treated as not enhanced while a download is pending for
                // its year and make, so the user is not offered a purchase again.
                isEnhanced = !AppCore.PurchaseService.HasPendingDownload(vehicle.GetYearValue(), vehicle.GetMake());
            }

            // Vehicles whose fuel is calculated by speed density get the engine-size dialog, whose
            // texts ask the user to set the engine size.
            if (vehicle != null && vehicle.GetFuelCalculationMethod() == FuelCalculationMethod.SpeedDensity)
            {
                this.ShowEngineSizeDialog(vehicle, isEnhanced, withConfirmation);
                return;
            }

            this.ShowVehicleSetupDialog(vehicle, isEnhanced, withConfirmation);
        }

        private void ShowVehicleSetupDialog(Vehicle vehicle, Boolean isEnhanced, Boolean withConfirmation)
        {
            if (!isEnhanced)
            {
                String message = string.Empty;
                // The message depends on two things: without a display name there is one generic
                // text; with a name, the text depends on whether build info exists and then on
                // withConfirmation.
                if (vehicle == null || string.IsNullOrWhiteSpace(vehicle.GetDisplayName()))
                {
                    message = Strings.FirstTimeConnectingToVehicleText;
                }
                else
                {
                    String confirmationMessage = withConfirmation ?
                        string.Format(Strings.FirstTimeConnectingToVehicleWithConfirmationFormatText, vehicle.GetDisplayName()) :
                        string.Format(Strings.FirstTimeConnectingToVehicleNoConfirmationFormatText, vehicle.GetDisplayName());
                    message = vehicle.HasBuildInfo() ?
                        confirmationMessage :
                        string.Format(Strings.FirstTimeConnectingToVehicleSetupVehicleBuildFormatText, vehicle.GetDisplayName());
                }

                // Yes opens the vehicle editor; No saves the vehicle on a background thread, as
                // long as there is one.
                DialogHelper.ShowYesNoDialog(
                    this,
                    message,
                    Strings.EditVehicleText,
                    () =>
                    {
                        // Edit this vehicle
                        this.StartActivity(new Intent(this, typeof(VehicleEditorActivity)));
                    },
                    () =>
                    {
                        if (vehicle != null)
                        {
                            ThreadHelper.RunInBackground(() => DashboardRepository.SaveVehicle(vehicle));
                        }
                    });
                return;
            }

            // Enhanced vehicles get three buttons: edit, dismiss (which saves) and purchase extras
            // (which saves and then opens the store).
            String purchaseExtrasText = Strings.PurchaseExtrasText;
            String enhancedMessage = (vehicle == null) || string.IsNullOrWhiteSpace(vehicle.GetDisplayName()) ?
                string.Format(Strings.FirstTimeConnectingEnhancedNoVehicleFormatText, purchaseExtrasText) :
                (withConfirmation ?
                    string.Format(Strings.FirstTimeConnectingEnhancedVehicleWithConfirmationFormatText, vehicle.GetDisplayName(), purchaseExtrasText) :
                    string.Format(Strings.FirstTimeConnectingEnhancedVehicleNoConfirmationFormatText, vehicle.GetDisplayName(), purchaseExtrasText));

            DialogHelper.ShowThreeButtonDialog(
                this,
                enhancedMessage,
                Strings.NewVehicleConnectedText,
                Strings.EditSettingsText,
                Strings.DismissText,
                purchaseExtrasText,
                () =>
                {
                    // Edit this vehicle
                    this.StartActivity(new Intent(this, typeof(VehicleEditorActivity)));
                },
                () =>
                {
                    if (vehicle != null)
                    {
                        ThreadHelper.RunInBackground(() => DashboardRepository.SaveVehicle(vehicle));
                    }
                },
                () =>
                {
                    if (vehicle != null)
                    {
                        // The vehicle is saved before the extras are opened, and opening them is
                        // posted back to the UI thread because it can show the loading dialog.
                        ThreadHelper.RunInBackground(() =>
                        {
                            DashboardRepository.SaveVehicle(vehicle);
                            ThreadHelper.PostToUiThreadGuarded(() =>
                                this.OpenExtrasForVehicle(vehicle, this.ShowLoadingExtrasDialog, this.DismissLoadingExtrasDialog, this));
                        });
                    }
                });
        }

        private void ShowEngineSizeDialog(Vehicle vehicle, Boolean isEnhanced, Boolean withConfirmation)
        {
            if (!isEnhanced)
            {
                String message = string.Empty;
                if (vehicle == null || string.IsNullOrWhiteSpace(vehicle.GetDisplayName()))
                {
                    message = Strings.SetupVehicleBuildAndSetEngineSizeForAccurateFuelCalculationsText;
                }
                else
                {
                    String confirmationMessage = withConfirmation ?
                        string.Format(Strings.SetEngineSizeForAccurateFuelCalculationsWithConfirmationFormatText, vehicle.GetDisplayName()) :
                        string.Format(Strings.SetEngineSizeForAccurateFuelCalculationsNoConfirmationFormatText, vehicle.GetDisplayName());
                    message = vehicle.HasBuildInfo() ?
                        confirmationMessage :
                        string.Format(Strings.SetupVehicleBuildAndSetEngineSizeForAccurateFuelCalculationsFormatText, vehicle.GetDisplayName());
                }

                // The non-enhanced engine-size message has a single button, which opens the
                // editor; this path saves nothing.
                DialogHelper.ShowOkDialog(
                    this,
                    message,
                    Strings.EditVehicleText,
                    () =>
                    {
                        // Edit this vehicle
                        this.StartActivity(new Intent(this, typeof(VehicleEditorActivity)));
                    });
                return;
            }

            String purchaseExtrasText = Strings.PurchaseExtrasText;
            String enhancedMessage = (vehicle == null) || string.IsNullOrWhiteSpace(vehicle.GetDisplayName()) ?
                string.Format(Strings.SetEngineSizeForAccurateFuelCalculationsForEnhancedVehicleNoVehicleBuildInfoFormatText, purchaseExtrasText) :
                (withConfirmation ?
                    string.Format(Strings.SetEngineSizeForAccurateFuelCalculationsForEnhancedVehicleWithConfirmationFormatText, vehicle.GetDisplayName(), purchaseExtrasText) :
                    string.Format(Strings.SetEngineSizeForAccurateFuelCalculationsForEnhancedVehicleNoConfirmationFormatText, vehicle.GetDisplayName(), purchaseExtrasText));

            // The enhanced engine-size dialog offers editing, or saving and opening the extras
            // store in the same order as in ShowVehicleSetupDialog.
            DialogHelper.ShowConfirmDialog(
                this,
                enhancedMessage,
                Strings.NewVehicleConnectedText,
                Strings.EditSettingsText,
                purchaseExtrasText,
                () =>
                {
                    // Edit this vehicle
                    this.StartActivity(new Intent(this, typeof(VehicleEditorActivity)));
                },
                () =>
                {
                    if (vehicle != null)
                    {
                        ThreadHelper.RunInBackground(() =>
                        {
                            DashboardRepository.SaveVehicle(vehicle);
                            ThreadHelper.PostToUiThreadGuarded(() =>
                                this.OpenExtrasForVehicle(vehicle, this.ShowLoadingExtrasDialog, this.DismissLoadingExtrasDialog, this));
                        });
                    }
                });
        }

        private void ConnectionService_VehicleChoiceRequired(Object sender, VehicleChoiceEventArgs e)
        {
            ThreadHelper.PostToUiThreadGuarded(() =>
            {
                // The using block disposes this separate dialog manager when the block ends; the
                // activity's own manager is left alone.
                using (DialogManager selectionDialogManager = new DialogManager(this))
                {
                    VehicleSelectionDialog selectionDialog = new VehicleSelectionDialog(e.GetCandidates(), true, false);
                    // The two callbacks either save the chosen vehicle and show the new-vehicle
                    // dialog, or copy it into the editor.
                    selectionDialog.Show(selectionDialogManager, this.SaveEnhancedVehicle, this.OpenEnhancedVehicleEditor);
                }
            });
        }

        /// <summary>
        /// Copies the chosen vehicle into the current vehicle, saves it and shows the new vehicle dialog.
        /// </summary>
        private void SaveEnhancedVehicle(Vehicle2 vehicleWithEnhancedFlag)
        {
            ThreadHelper.RunInBackground(() =>
            {
                // Runs on a background thread. Only VIN, make, model and engine are copied onto
                // the active vehicle; its other fields keep their values.
                Vehicle selectedVehicle = vehicleWithEnhancedFlag.GetVehicle();
                Vehicle currentVehicle = AppCore.ConnectionService.GetActiveVehicle();
                currentVehicle.SetVin(selectedVehicle.GetVin());
                currentVehicle.SetMake(selectedVehicle.GetMake());
                currentVehicle.SetModel(selectedVehicle.GetModel());
                currentVehicle.SetEngine(selectedVehicle.GetEngine());
                DashboardRepository.SaveVehicle(currentVehicle);
                // The bundle now points at the merged active vehicle, so the dialog that follows
                // describes what was actually saved.
                vehicleWithEnhancedFlag.SetVehicle(currentVehicle);
                // Refreshed after the save, so the connection service picks up the stored changes.
                AppCore.ConnectionService.RefreshActiveVehicle();
                ThreadHelper.PostToUiThreadGuarded(() => this.ShowNewVehicleDialog(vehicleWithEnhancedFlag));
            });
        }

        /// <summary>
        /// Copies the chosen vehicle into the current vehicle and opens the vehicle editor.
        /// </summary>
        private void OpenEnhancedVehicleEditor(Vehicle selectedVehicle)
        {
            // The same four fields are copied as in SaveEnhancedVehicle, but nothing is saved
            // here; the editor is started with the extra flag set to true.
            Vehicle currentVehicle = AppCore.ConnectionService.GetActiveVehicle();
            currentVehicle.SetVin(selectedVehicle.GetVin());
            currentVehicle.SetMake(selectedVehicle.GetMake());
            currentVehicle.SetModel(selectedVehicle.GetModel());
            currentVehicle.SetEngine(selectedVehicle.GetEngine());
            Intent intent = new Intent(this, typeof(VehicleEditorActivity));
            intent.PutExtra(VehicleEditorActivity.IntentExtraKey, true);
            this.StartActivity(intent);
        }

        private void DismissLoadingExtrasDialog()
        {
            // The field is cleared before dismissing, so a repeated call, or one from the cancel
            // path, finds null and does nothing.
            AlertDialog dialog = this.loadingExtrasDialog;
            this.loadingExtrasDialog = null;
            if (dialog != null)
            {
                dialog.Dismiss();
                dialog.Dispose();
            }
        }

        private void ShowLoadingExtrasDialog()
        {
            // The wait dialog is shown only while the purchase service has not finished loading;
            // otherwise the load goes ahead with no dialog.
            if (!AppCore.PurchaseService.IsLoaded)
            {
                AlertDialog.Builder dialogBuilder = new AlertDialog.Builder(this);
                // The inflater is looked up by the system-service name that StringTable returns,
                // and then fills the shared alert layout.
                View dialogView = ((LayoutInflater)this.GetSystemService(StringTable.DecodeText013())).Inflate(Resource.Layout.AlertDialogView, null);
                dialogView.FindViewById<TextView>(Resource.Id.AlertDialogView_Text).SetText(Strings.PleaseWaitWhileExtrasLoadText, TextView.BufferType.Normal);
                dialogBuilder.SetView(dialogView);
                dialogBuilder.SetTitle(Strings.LoadingExtrasTitleText);
                // The positive button acts as Cancel and routes to LoadingExtrasDialog_Cancel.
                dialogBuilder.SetPositiveButton(Strings.CancelText, this.LoadingExtrasDialog_Cancel);
                this.loadingExtrasDialog = dialogBuilder.Show();
                // The dialog window is made full-screen, like this activity's own window.
                this.loadingExtrasDialog.Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
            }
        }

        /// <summary>
        /// Starts loading the add-ons when the vehicle has any.
        /// </summary>
        private void OpenExtrasForVehicle(Vehicle vehicle, Action showProgress, Action dismissProgress, Context context)
        {
            try
            {
                // The extras are loaded only when the catalog lists a model for the vehicle's year
                // and make; otherwise nothing happens and no dialog is shown.
                if (ProductCatalog.FindModelByYearAndMake(vehicle.GetYearValue(), vehicle.GetMake()) != null)
                {
                    if (showProgress != null)
                    {
                        showProgress();
                    }
                    // The cancel flag is reset before the load starts, so
                    // PurchaseService_PurchasesUpdated handles the results of this load.
                    this.extrasLoadCancelled = false;
                    AppCore.PurchaseService.Load(null);
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        private void PurchaseService_PurchasesUpdated(Object sender, PurchasesUpdatedEventArgs e)
        {
            try
            {
                // A cancelled load is ignored completely; the dialog was already closed by the
                // cancel handler.
                if (!this.extrasLoadCancelled)
                {
                    if (e.Changed)
                    {
                        List<ProductGroup> productCategories = e.Purchases;
                        if (productCategories != null && productCategories.Count > 0)
                        {
                            // Matching the catalog runs on a pool thread, and LoadProductCategory
                            // posts its UI work back.
                            ThreadHelper.QueueOnPool(() => this.LoadProductCategory(productCategories));
                        }
                        else
                        {
                            this.DismissLoadingExtrasDialog();
                            // A change with no product groups is treated as a connectivity problem
                            // and reported with the internet-required text.
                            DialogHelper.ShowOkDialog(this, Strings.NoAddOnsLoadedCheckInternetText, Strings.InternetRequiredTitleText, null);
                        }
                    }
                    else
                    {
                        // Results that did not change mean the extras could not be loaded, so the
                        // wait dialog closes and an error is shown.
                        this.DismissLoadingExtrasDialog();
                        DialogHelper.ShowOkDialog(this, Strings.ExtrasCouldNotBeLoadedText, Strings.UnableToLoadExtrasText, null);
                    }
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
                // A best-effort attempt to close the dialog; a second failure here is swallowed so
                // that the original error stays logged.
                try
                {
                    this.DismissLoadingExtrasDialog();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Finds the add-on category for the current vehicle and opens it.
        /// </summary>
        private void LoadProductCategory(List<ProductGroup> productCategories)
        {
            try
            {
                // Uses the connection service's active vehicle, not the vehicle passed to
                // OpenExtrasForVehicle.
                Vehicle vehicle = AppCore.ConnectionService.GetActiveVehicle();
                ModelYearRange productMetaData = AddOnStore.FindDownload(vehicle.GetYearValue(), vehicle.GetMake());
                List<ContentPack> contentPacks = AppCore.PurchaseService.BuildDownloadGroups(productCategories);
                // Picks the first content pack that has any group whose product identifier equals
                // the download's name.
                ContentPack category = contentPacks.Find(pack =>
                    pack.Groups.Select(group => group.Product).Any(product => product.ProductIdentifier == productMetaData.Name));

                if (category != null)
                {
                    ThreadHelper.PostToUiThreadGuarded(() => this.OpenProductScreens(category, productMetaData));
                }
                else
                {
                    // With no matching pack, the wait dialog simply closes and no message is
                    // shown.
                    ThreadHelper.PostToUiThreadGuarded(this.DismissLoadingExtrasDialog);
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
                // The dialog is also closed on failure, so the wait screen does not stay open.
                ThreadHelper.PostToUiThreadGuarded(this.DismissLoadingExtrasDialog);
            }
        }

        private void OpenProductScreens(ContentPack category, ModelYearRange productMetaData)
        {
            try
            {
                // The pack was chosen in LoadProductCategory with this same predicate, so at least
                // one group in it matches.
                DownloadGroup selectedGroup = category.Groups.Find(group => group.Product.ProductIdentifier == productMetaData.Name);
                // The static view models are set before each activity starts. The list is started
                // first and the details second, so the details screen ends up on top.
                IAPListViewActivity.ViewModel = category;
                this.StartActivity(new Intent(this, typeof(IAPListViewActivity)));
                IAPProductDetailsActivity.CurrentProduct = selectedGroup;
                this.StartActivity(new Intent(this, typeof(IAPProductDetailsActivity)));
            }
            finally
            {
                // In finally, so the wait dialog closes even if starting an activity throws.
                this.DismissLoadingExtrasDialog();
            }
        }

        private void PurchaseService_ProductsRefreshed(Object sender, FlagEventArgs e)
        {
            try
            {
                // A true value means there was a problem loading previous purchases, and the
                // message is posted to the UI thread.
                if (e.Value)
                {
                    ThreadHelper.PostToUiThreadGuarded(this.ShowPurchasesLoadProblem);
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
            finally
            {
                // Removed in finally, so this handler runs at most once after each subscription in
                // OnStart.
                AppCore.PurchaseService.ProductsRefreshed -= this.PurchaseService_ProductsRefreshed;
            }
        }

        private void Monitor_EcuSelectionRequested(Object sender, EcuSelectionEventArgs e)
        {
            try
            {
                // ECU selection is handed to a dialog that uses this activity's dialog manager.
                new EcuSelectionDialog(this).ShowEcuSelectionAndWait(e, this.dialogManager);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        private void ConnectButton_Click(object sender, EventArgs e)
        {
            try
            {
                // IsAllowed comes from the Panel base; when it is false, the base class's dialog
                // is shown instead.
                if (this.IsAllowed)
                {
                    if (AppCore.Clock.GetConnection().IsConnected())
                    {
                        // The button is disabled until a status change enables it again.
                        this.connectButton.Enabled = false;
                        AppCore.Vehicles.PauseConnectionAsync();
                    }
                    else
                    {
                        // The same database guard as the vehicle button, because connecting needs
                        // the vehicle database.
                        if (!DashboardRepository.IsDatabaseLoaded())
                        {
                            DialogHelper.ShowOkDialog(this, Strings.VehicleDatabaseInitializingTryAgainSoonText, Strings.VehicleDatabaseInitializingCaption, null);
                            return;
                        }
                        this.TryOpenBluetooth();
                    }
                }
                else
                {
                    this.ShowDialogOnUiThread();
                }
            }
            #region Exception Handling
            catch (Exception ex)
            {
                // Exceptions thrown by TryOpenBluetooth, such as no adapter or no paired devices,
                // end up here and are shown to the user.
                AppCore.ErrorReporter.ShowErrorOnActivity(this, ex);
            }
            #endregion
        }

        public Boolean OnTouch(View view, MotionEvent e)
        {
            try
            {
                if (this.IsAllowed)
                {
                    // Down adds a blue shadow, and Up or Cancel clears it, so the shadow appears
                    // only while the button is pressed.
                    switch (e.Action)
                    {
                        case MotionEventActions.Down:
                            ((Button)view).SetShadowLayer(2f, 1f, 1f, Color.Blue);
                            break;
                        case MotionEventActions.Up:
                        case MotionEventActions.Cancel:
                            ((Button)view).SetShadowLayer(0f, 0f, 0f, Color.Black);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
            // Returning false leaves the touch unconsumed, so normal click handling still runs.
            return false;
        }

        private void ShowLocationDisclosure()
        {
            try
            {
                // Same request as the disclosure branch in TryOpenBluetooth; this one is reached
                // from the rationale dialog's OK button.
                Intent intent = new Intent(this, typeof(LocationDisclosureActivity));
                this.StartActivityForResult(intent, LocationDisclosureRequestCode);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        private void ShowRateMeDialog()
        {
            DialogHelper.CreateRateMeDialog(this).Show();
        }

        private void LoadingExtrasDialog_Cancel(Object sender, DialogClickEventArgs e)
        {
            try
            {
                // The field is cleared first, so a later DismissLoadingExtrasDialog finds nothing
                // to close.
                this.loadingExtrasDialog = null;
                ((AlertDialog)sender).Dispose();
            }
            catch
            {
            }

            // Set after the try block, so the load counts as cancelled even when disposing the
            // dialog throws.
            this.extrasLoadCancelled = true;
        }

        private void ShowPurchasesLoadProblem()
        {
            DialogHelper.ShowOkDialog(this, Strings.ProblemLoadingPreviousPurchasesMessageText, Strings.ProblemLoadingPreviousPurchasesTitleText, null);
        }

        /// <summary>
        /// Offers one action per paired device, other than the starting device, that selects it.
        /// </summary>
        private class BondedDeviceEnumerable : IEnumerable<Action>
        {
            /// <summary>
            /// Holds an enumerator taken from the bonded devices when the object is built, rather
            /// than the collection itself.
            /// </summary>
            private readonly IEnumerator<BluetoothDevice> devices;
            private readonly String startingDeviceAddress;

            public BondedDeviceEnumerable(ICollection<BluetoothDevice> bondedDevices, String startingDeviceAddress)
            {
                this.devices = bondedDevices.GetEnumerator();
                this.startingDeviceAddress = startingDeviceAddress;
            }

            public IEnumerator<Action> GetEnumerator()
            {
                while (this.devices.MoveNext())
                {
                    String deviceAddress = this.devices.Current.Address;
                    // The device that is already saved is skipped. Each yielded action captures
                    // its own loop-local address.
                    if (this.startingDeviceAddress != deviceAddress)
                    {
                        yield return () =>
                        {
                            try
                            {
                                // Running an action stores that device's address as the host
                                // profile; errors are logged.
                                AppCore.Preferences.GeneralPreferences.SetHostProfileName(deviceAddress);
                            }
                            catch (Exception ex)
                            {
                                AppCore.ErrorReporter.LogException(ex);
                            }
                        };
                    }
                }
            }

            System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                // The non-generic enumerator forwards to the generic one.
                return this.GetEnumerator();
            }
        }
    }
}
