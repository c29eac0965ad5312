using System;
using System.Linq;
using ApplicationModel;
using ItemModels;
using LocationModel;

namespace App.Helpers
{
    [Android.Runtime.Register("gls")]
    internal class LocationService : Java.Lang.Object, ILocationProvider, Android.Content.IServiceConnection
    {
        #region Private Members
        internal static long UpdateInterval = 1000;
        internal static float MinDistance = 0f;
        private static float MaxAccuracy = 50f;

        private LocationSnapshot lastLocation;
        private DateTime lastLocationTime;
        private LocationTrackingService trackingService;

        internal LocationSnapshot CurrentLocation => lastLocation;

        private bool HasLocationItems => AppCore.ApplicationContext.GetActiveItems().Any(i => i is LocationItem);


        private bool IsLocationLogged => AppCore.EventSource.GetLoggedItems().Any(l => l is KeyedItem k && k.GetKey() is LocationItem);

        private bool IsTrackingNeeded => AppCore.Preferences.AdvancedPreferences.IsActive && IsLocationLogged || ShouldUpdateLocation;


        private void OnLocationReceived(LocationSnapshot location)
        {
            lastLocation = location;
            lastLocationTime = DateTime.Now;

            ThreadHelper.RunInBackground(() =>
            {
                var t = DateTime.Now;
                LocationExtensions.ApplyLocation(AppCore.ApplicationContext, location);

                if (AppCore.Clock.GetConnection().IsConnected() && location.GetAccuracy() < MaxAccuracy)
                {
                    AppCore.EventSource.LogLocation(t, location);
                }
                RaiseLocationChanged(new LocationChangedArgs(location));
            });
        }

        /// <summary>
        /// Event was raised stating that the phone location changed.
        /// </summary>
        public event EventHandler<LocationChangedArgs> LocationChanged;

        private void RaiseLocationChanged(LocationChangedArgs e)
        {
            LocationChanged?.Invoke(this, e);
        }

        public LocationSnapshot LastKnownLocation
        {
            get
            {
                var l = this.GetLastLocation();
                if (l == null)
                {
                    var last = lastLocation;
                    var time = lastLocationTime;
                    if (last != null)
                    {
                        if ((System.DateTime.Now - time).TotalSeconds < 10)
                        {
                            l = last;
                        }
                    }
                }
                return l;
            }
        }
        #endregion

        #region Constructors


        public LocationService()
        {
            AppCore.Clock.GetMonitor().AddMonitoringStarted(OnLoggingStarted);
            AppCore.Clock.GetMonitor().AddMonitoringStopped(OnNotificationStateChanged);
            AppCore.Clock.GetConnection().AddConnectionChangedHandler(OnConnectionChanged);
            AppCore.ApplicationContext.ItemsChanged += OnItemsChanged;
            BindLocationService();
        }

        public LocationService(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
        #endregion

        #region Private Methods

        private void BindLocationService()
        {
            //starts the location service
            var context = Android.App.Application.Context;
            var intent = new Android.Content.Intent(context, typeof(LocationTrackingService));
            context.BindService(intent, this, Android.Content.Bind.AutoCreate);
        }

        internal bool IsTrackingActive
        {
            get { var s = trackingService; return s != null && s.HasProvider; }
        }
        #endregion
        #region Public
        public bool ShouldUpdateLocation
        {
            get
            {
                return HasLocationItems;
            }
        }

        /// <summary>
        /// Performs the LocationUpdates based on the prefrences.
        /// </summary>
        internal void RefreshTracking()
        {
            if (LocationPermissions.AllPermissionsGranted)
            {
                if (IsTrackingNeeded)
                {
                    trackingService?.InitializeLocationManager();
                }
            }
        }
        /// <summary>
        /// Cancels any current LocationUpdates.
        /// </summary>
        internal void StopTracking()
        {
            trackingService?.StopLocationUpdates();
        }
        /// <summary>
        /// Unbinds from the location tracking service and stops it.
        /// </summary>
        internal void UnbindLocationService()
        {
            var c = trackingService;
            if (c != null)
            {
                Android.App.Application.Context.UnbindService(this);
                c.StopService();
            }
        }
        #endregion
        #region Event Handlers for locationUpdates

        private LocationSnapshot GetLastLocation() => lastLocation;

        private void OnConnectionChanged(object sender, ConnectionChangedEventArgs e)
        {
            try
            {
                if (!e.IsConnected() && !ShouldUpdateLocation)
                {
                    StopTracking();
                }
            }
            catch (System.Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        private void OnLoggingStarted(object sender, EventArgs e)
        {
            try
            {
                if (AppCore.Preferences.AdvancedPreferences.IsActive && IsLocationLogged)
                {
                    ThreadHelper.PostToUiThreadGuarded(RefreshTrackingForLogging);
                }
            }
            catch (System.Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        private void OnNotificationStateChanged(object sender, NotificationStateArgs e)
        {
            try
            {
                if (!e.IsActive() && !ShouldUpdateLocation)
                {
                    StopTracking();
                }
            }
            catch (System.Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        private void OnItemsChanged(object sender, EventArgs e)
        {
            try
            {
                if (IsTrackingNeeded)
                {
                    ThreadHelper.PostToUiThreadGuarded(RefreshTrackingForItems);
                }
                else
                {
                    StopTracking();
                }
            }
            catch (System.Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        private void RefreshTrackingForLogging()
        {
            RefreshTracking();
        }

        private void RefreshTrackingForItems()
        {
            RefreshTracking();
        }
        #endregion
        #region Service Connection

        public void OnServiceConnected(Android.Content.ComponentName name, Android.OS.IBinder service)
        {
            try
            {
                if (service is ServiceBinder b)
                {
                    trackingService = b.Service;
                    trackingService.LocationChanged += OnServiceLocationChanged;
                }
            }
            catch (System.Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }
        private void OnServiceLocationChanged(object sender, LocationChangedArgs e)
        {
            try
            {
                OnLocationReceived(e.GetLocation());
            }
            catch (System.Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }
        public void OnServiceDisconnected(Android.Content.ComponentName name)
        {
            try
            {
                var l = trackingService;
                trackingService = null;

                if (l != null)
                {
                    l.LocationChanged -= OnServiceLocationChanged;
                }
            }
            catch (System.Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }
        #endregion
    }
}
