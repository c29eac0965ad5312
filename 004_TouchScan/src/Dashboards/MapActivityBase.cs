/*
 * Provides the shared lifecycle, permission handling and item-info display for full-screen map
 * activities, and leaves layout, map state, overlays and camera moves to subclasses through
 * abstract hooks. OnCreate builds the UI and calls SetupLayout before the DialogManager exists and
 * SetupMapState before State is first used. OnResume subscribes to display, item and location
 * events only while no log is loaded, and OnPause removes all of them. Selections from the popup,
 * context and options menus all end in State.HandleMenuItem, and the base class is used only when
 * State declines an item.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;

using Android.Widget;

using Android.Gms.Common;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Xamarin.Essentials;
using WelmeBex;

using WelmeBex.Mobile.Applications;
using WelmeBex.Mobile.Applications.Maps;

using ColorScales;
using App.Helpers;
using App.Localization;
using LocationModel;

namespace Dashboards
{
    [Android.Runtime.Register("cmma")]
    public abstract class MapActivityBase : CommonFragmentActivity
    {
        //
        // IDs for permission requests.
        //
        private const int LOCATION_PERMISSION_REQUEST = 6;

        //
        // UI
        //
        protected ImageButton LocationButton;
        protected TextView InfoText;
        /// <summary>
        /// Hidden in OnCreate and again in CloseLogFile; this class only sets its range and
        /// background flag, never makes it visible.
        /// </summary>
        protected ColorBarView ColorBar;

        //
        // Data
        //
        protected Polyline CurrentPolyline;
        /// <summary>
        /// Not assigned in this class; InitializeMap, SetMapDisplayMode and ClearMap use it
        /// directly, while EnableMyLocation and CloseLogFile skip work when it is null.
        /// </summary>
        protected IMapProvider MapProvider;
        protected bool AutoCenter = true;
        /// <summary>
        /// Created in OnCreate, attached to the error reporter in OnStart, detached in OnStop, then
        /// disposed and nulled in OnDestroy.
        /// </summary>
        internal DialogManager Tracker;
        /// <summary>
        /// Not assigned in this class; it must be set by the time SetupMapState returns, because
        /// OnCreate calls HandleLaunchIntent on it right after.
        /// </summary>
        internal MapMenuHandler State;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Android requires window features to be requested before SetContentView, so this
            // order must stay; KeepScreenOn keeps the display awake while the map is shown.
            RequestWindowFeature(WindowFeatures.NoTitle);
            Window.AddFlags(WindowManagerFlags.Fullscreen | WindowManagerFlags.KeepScreenOn);

            SetContentView(Resource.Layout.MapsV2);

            //
            // Initialize data
            //
            SetupLayout();
            Tracker = new DialogManager(this);

            // 
            // Initialize UI
            //
            InfoText = FindViewById<TextView>(Resource.Id.MapsV2_LoggingItemText);
            ColorBar = FindViewById<ColorBarView>(Resource.Id.MapsV2_ColorBarView);
            ColorBar.Visibility = ViewStates.Gone;
            LocationButton = FindViewById<ImageButton>(Resource.Id.MapsV2_MenuButton);
            // The menu button is wired only when settings access is allowed; otherwise it is
            // hidden, so the popup menu cannot be opened.
            if (ActivityMenuHandler.CanAccessSettings(this))
            {
                LocationButton.Click += LocationButton_Click;
            }
            else
            {
                LocationButton.Visibility = ViewStates.Gone;
            }
            // Fills the label and color bar range from the selected item, or clears the label when
            // no item is selected.
            DisplayItemInfo(AppCore.EventSource.GetSelectedItem());

            SetupMapState();

            State.HandleLaunchIntent(Intent);

            // Only prompts here; tracking starts later from OnResume or from
            // OnRequestPermissionsResult once permission is granted.
            if (!LocationPermissions.AllPermissionsGranted)
            {
                LocationPermissions.PromptForMapsLocation(this);
            }
        }

        protected override void OnResume()
        {
            try
            {
                // While a log is loaded, live location and item updates are not subscribed.
                if (!State.IsLogLoaded)
                {
                    if (LocationPermissions.AllPermissionsGranted)
                    {
                        StartLocationTracking();
                    }
                    AppCore.EventSource.AddDisplayChangedHandler(HandleDisplayChange);
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
            finally
            {
                // base.OnResume runs in finally so the lifecycle call is made even if subscribing
                // throws; the exception is only logged.
                base.OnResume();
            }
        }

        private void StartLocationTracking()
        {
            // When tracking is inactive nothing is subscribed; the warning toast appears only if
            // the tracker reports that location should be updating.
            if (!AppCore.LocationTracker.IsTrackingActive)
            {
                if (AppCore.LocationTracker.ShouldUpdateLocation)
                {
                    Toast.MakeText(this, WelmeBex.Resources.General.Strings.GpsNotAvailableWarning, ToastLength.Long).Show();
                }
                return;
            }

            // Centers on the last known fix only when no log is current, so a displayed log's view
            // is not moved.
            if (!State.HasCurrentLog)
            {
                var lastPosition = AppCore.LocationTracker.LastKnownLocation;
                if (lastPosition != null)
                {
                    MoveCameraTo(lastPosition);
                }
            }

            // Removing before adding keeps one subscription per handler: this runs from OnResume
            // and again after a permission grant, and each call would otherwise add a duplicate
            // and repeat every update.
            AppCore.EventSource.RemoveLoggableItemChangedHandler(HandleLoggableItemChange);
            AppCore.LocationTracker.LocationChanged -= OnLocationChanged;
            AppCore.EventSource.AddLoggableItemChangedHandler(HandleLoggableItemChange);
            AppCore.LocationTracker.LocationChanged += OnLocationChanged;
        }

        protected override void OnPause()
        {
            try
            {
                // Removes all three subscriptions whether or not OnResume added them; removing an
                // unregistered handler from the LocationChanged event has no effect.
                AppCore.EventSource.RemoveDisplayChangedHandler(HandleDisplayChange);
                AppCore.EventSource.RemoveLoggableItemChangedHandler(HandleLoggableItemChange);
                AppCore.LocationTracker.LocationChanged -= OnLocationChanged;
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
            finally
            {
                base.OnPause();
            }
        }

        protected override void OnStart()
        {
            try
            {
                base.OnStart();

                if (!LocationPermissions.AllPermissionsGranted)
                {
                    Toast.MakeText(this, WelmeBex.Resources.General.Strings.LocationPermissionRationaleMapsText, ToastLength.Long).Show();
                }

                // Pairs with Detach in OnStop, so the dialog manager is attached only between
                // start and stop.
                AppCore.ErrorReporter.Attach(Tracker);

                if (!State.IsLogLoaded)
                {
                    // Settings are loaded before map drawing availability is checked, and both
                    // happen only when no log is loaded.
                    AppCore.SettingsService.EnsureLoaded(this);
                    State.CheckMapDrawingAvailable();
                }

                TroubleCodeReporter.StartSync(TroubleCodeReporter.ReportLabels.LogLabels.LogTitle);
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
                AppCore.ErrorReporter.Detach(Tracker);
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

        protected override void OnDestroy()
        {
            try
            {
                // The field is nulled before Dispose, so it never refers to a disposed object even
                // if Dispose throws.
                var obsoleteBroadCastListener = Tracker;
                Tracker = null;

                if (obsoleteBroadCastListener != null)
                {
                    obsoleteBroadCastListener.Dispose();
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

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            try
            {
                base.OnActivityResult(requestCode, resultCode, data);
                LocationPermissions.OnActivityResult(this, requestCode, resultCode, data);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
            try
            {
                base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
                // Xamarin.Essentials needs every permission result forwarded to Platform to
                // complete its own permission requests.
                Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);
                // Only request code 6 is handled; a grant starts tracking and turns on the
                // my-location layer, while a denial or an empty result, as from a cancelled
                // dialog, does nothing.
                if (requestCode == LOCATION_PERMISSION_REQUEST)
                {
                    // Received permission result for location permission
                    // Check if the only required permission has been granted
                    if (grantResults.Length > 0 && grantResults[0] == Android.Content.PM.Permission.Granted)
                    {
                        // Location permission has been granted
                        StartLocationTracking();
                        EnableMyLocation();
                    }
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// With non-empty unit text the label combines name and unit through a StringTable format,
        /// otherwise it is the name alone; a null item clears only the text and leaves the bar's
        /// previous range.
        /// </summary>
        private protected void DisplayItemInfo(ItemModels.LoggableItem loggableItem)
        {
            if (loggableItem != null)
            {
                var str = loggableItem.GetUnitText(AppCore.Clock.GetCurrent().GetUnitSystem());
                var text = string.IsNullOrEmpty(str) ? loggableItem.GetName() : String.Format(StringTable.DecodeText180(), loggableItem.GetName(), str);
                var range = ViewportHelper.ComputeViewport(loggableItem);
                DrawInfo(text, (float)range.Minimum, (float)range.Maximum);
            }
            else
            {
                InfoText.Text = String.Empty;
            }
        }

        /// <summary>
        /// Invalidate makes the color bar redraw with the new range; visibility is not changed
        /// here.
        /// </summary>
        protected void DrawInfo(string serialNumberText, float minColorBarValue, float maxColorBarValue)
        {
            InfoText.Text = serialNumberText;
            ColorBar.MinValue = minColorBarValue;
            ColorBar.MaxValue = maxColorBarValue;
            ColorBar.Invalidate();
        }

        /// <summary>
        /// MapProvider must already be set; the saved theme goes through SetMapDisplayMode so the
        /// color bar background matches the map.
        /// </summary>
        protected void InitializeMap()
        {
            MapProvider.CompassEnabled = true;
            MapProvider.ZoomControlsEnabled = true;
            EnableMyLocation();
            SetMapDisplayMode(AppCore.Preferences.DisplayPreferences.Theme);
            UpdateMapControls();
        }

        protected void EnableMyLocation()
        {
            var map = MapProvider;
            // The null check lets this run from a permission result before the map provider
            // exists.
            if (map != null)
            {
                map.MyLocationEnabled = true;
                map.MyLocationButtonEnabled = true;
            }
        }

        public void SetMapDisplayMode(MapDisplayMode mode)
        {
            MapProvider.MapDisplayMode = mode;
            // The bar is flagged as on a dark background for every mode except Satellite.
            ColorBar.IsDarkBackground = mode != MapDisplayMode.Satellite;
            ColorBar.Invalidate();
        }

        protected void ClearMap()
        {
            // Clear removes all shapes, so the cached polyline is dropped and subclasses rebuild
            // their overlays before my-location is switched back on.
            MapProvider.Clear();
            CurrentPolyline = null;
            ResetOverlays();
            MapProvider.MyLocationEnabled = true;
        }

        public void CloseLogFile()
        {
            // Does nothing before the map provider exists; otherwise restores the no-log view with
            // live item info, hidden color bar and refreshed controls.
            if (MapProvider != null)
            {
                ClearMap();
                DisplayItemInfo(AppCore.EventSource.GetSelectedItem());
                ColorBar.Visibility = ViewStates.Gone;
                UpdateMapControls();
            }
        }

        private void LocationButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The popup reuses the options menu inflation and routes clicks through
                // ActivityMenuHandler.
                var popupMenu = new PopupMenu(this, LocationButton);
                OnCreateOptionsMenu(popupMenu.Menu);
                popupMenu.SetOnMenuItemClickListener(new ActivityMenuHandler(this));
                popupMenu.Show();
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        public override void OnCreateContextMenu(Android.Views.IContextMenu menu, View v, Android.Views.IContextMenuContextMenuInfo menuInfo)
        {
            base.OnCreateContextMenu(menu, v, menuInfo);
            var menuInflater = new MenuInflater(this);
            menuInflater.Inflate(Resource.Menu.MapsMenu, menu);
        }
        /// <summary>
        /// Context and options menus share the MapsMenu resource and the same selection path.
        /// </summary>
        public override bool OnContextItemSelected(IMenuItem item)
        {
            return OnOptionsItemSelected(item);
        }

        public override bool OnCreateOptionsMenu(Android.Views.IMenu menu)
        {
            base.OnCreateOptionsMenu(menu);

            var menuInflater = new MenuInflater(this);
            menuInflater.Inflate(Resource.Menu.MapsMenu, menu);
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            try
            {
                // An exception is shown on the activity and the item is reported as not handled by
                // returning false.
                if (!State.HandleMenuItem(item.ItemId))
                {
                    return base.OnOptionsItemSelected(item);
                }
                return true;
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.ShowErrorOnActivity(this, ex);
            }
            return false;
        }

        private void HandleDisplayChange(object sender, EventArgs e)
        {
            // The label is refreshed only while no log is current, and the refresh is posted to
            // the UI thread because it touches views.
            if (!State.HasCurrentLog)
            {
                ThreadHelper.RunOnUiThread(this, InvalidateSerialNumberText);
            }
        }

        private void InvalidateSerialNumberText()
        {
            try
            {
                DisplayItemInfo(AppCore.EventSource.GetSelectedItem());
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        private void HandleLoggableItemChange(object sender, ConfigurationModel.LoggableItemChangedEventArgs e)
        {
            try
            {
                // Live values are ignored while a log is current or the subclass reports busy.
                if (!State.HasCurrentLog && !IsBusy())
                {
                    var loggableItem = AppCore.EventSource.GetSelectedItem();
                    // With no matching entry FirstOrDefault yields a default pair whose Key is
                    // null, which the next check relies on.
                    var pair = e.GetSnapshot().GetValues().FirstOrDefault(_ => _.Key.IsSameItem(loggableItem));
                    if (pair.Key != null)
                    {
                        // The value is rounded to one decimal, so 12.34 becomes 12.3, and
                        // formatted with the item's unit text.
                        var text = String.Format(StringTable.DecodeText046(), Math.Round(pair.Value, 1), loggableItem.GetUnitText(AppCore.Clock.GetCurrent().GetUnitSystem()));
                        ThreadHelper.RunOnUiThreadGuarded(this, () =>
                        {
                            // Busy is checked again on the UI thread because it can change between
                            // posting and running.
                            if (!IsBusy())
                            {
                                ShowValueMessage(text);
                            }
                        });
                    }
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Called in OnCreate after SetContentView and before this class looks up any views.
        /// </summary>
        protected abstract void SetupLayout();

        /// <summary>
        /// Must leave State assigned; runs after the first item info is displayed.
        /// </summary>
        protected abstract void SetupMapState();

        /// <summary>
        /// Returning true suppresses live value messages.
        /// </summary>
        protected abstract bool IsBusy();

        /// <summary>
        /// Called after the map is cleared so subclasses can rebuild their overlays.
        /// </summary>
        protected abstract void ResetOverlays();

        protected abstract void ShowValueMessage(string message);

        protected abstract void UpdateMapControls();

        /// <summary>
        /// Moves the map to a position of the phone
        /// </summary>
        protected abstract void MoveCameraTo(LocationSnapshot location);

        /// <summary>
        /// A new position of the phone arrived
        /// </summary>
        protected abstract void OnLocationChanged(object sender, LocationChangedArgs e);
    }
}
