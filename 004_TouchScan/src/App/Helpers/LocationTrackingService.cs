using System;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Locations;
using Android.Runtime;
using Android.Util;
using Android.Gms.Common;
using WelmeBex.Resources.General;
using A = Android.Content;
using App.Localization;
using ApplicationModel;
using LocationModel;

namespace App.Helpers
{

    [Service(Label = "ConnectionMaintenanceService", Enabled = true, ForegroundServiceType = ForegroundService.TypeLocation | ForegroundService.TypeConnectedDevice)]
    internal class LocationTrackingService : Service, ILocationListener
    {
        IBinder binder;
        LocationManager locationManager;

        string provider;

        internal bool HasProvider
        {
            get { return provider != null; }
        }

        public LocationTrackingService() : base()
        {
            binder = new ServiceBinder(this);
        }

        public override void OnCreate()
        {

            try
            {
                AppCore.Clock.GetMonitor().AddMonitoringStarted(OnForegroundRequested);



                AppCore.Clock.GetMonitor().AddMonitoringStopped(OnNotificationStateChanged);

                AppCore.Clock.GetConnection().AddConnectionChangedHandler(OnConnectionChanged);

            }
            catch (System.Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }

        }



        public override IBinder OnBind(Intent intent)
        {
            return binder;
        }

        public override void OnDestroy()
        {
            try
            {
                StopLocationUpdates();

                AppCore.Clock.GetMonitor().RemoveMonitoringStarted(OnForegroundRequested);

                AppCore.Clock.GetMonitor().RemoveMonitoringStopped(OnNotificationStateChanged);

                AppCore.Clock.GetConnection().RemoveConnectionChangedHandler(OnConnectionChanged);
            }
            catch (System.Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        internal void InitializeLocationManager()
        {
            if (locationManager == null)
            {

                locationManager = Android.App.Application.Context.GetSystemService(StringTable.DecodeText156()) as LocationManager;

                if (locationManager != null)
                {


                    // A fine-grain location criteria
                    Criteria locationCriteria = new Criteria();

                    locationCriteria.Accuracy = Accuracy.Fine;
                    locationCriteria.AltitudeRequired = false;
                    locationCriteria.BearingRequired = false;
                    locationCriteria.CostAllowed = true;
                    locationCriteria.PowerRequirement = Power.NoRequirement;

                    // Get the location provider (GPS, WIFI)
                    provider = locationManager.GetBestProvider(locationCriteria, true);

                    RequestLocationUpdates();

                }
            }
        }

        void RequestLocationUpdates()
        {

            if (locationManager != null && HasProvider)
            {
                locationManager.RequestLocationUpdates(provider, global::App.Helpers.LocationService.UpdateInterval, global::App.Helpers.LocationService.MinDistance, (ILocationListener)this);
            }
        }

        internal void StopLocationUpdates()
        {
            var gpsProvider = locationManager;
            locationManager = null;

            if (gpsProvider != null)
            {
                gpsProvider.RemoveUpdates((ILocationListener)this);
                gpsProvider.Dispose();
            }

        }

        internal void StopService()
        {


            StopLocationUpdates();

            StopForeground(true);

            StopSelf();
        }

        void OnForegroundRequested(object sender, EventArgs e)
        {
            try
            {
                Notification notification;
                int identifier = global::App.Helpers.NotificationService.Instance.BuildOngoingNotification(this, out notification);


                StartForeground(identifier, notification);

            }
            catch (System.Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }

        }

        void OnNotificationStateChanged(object sender, NotificationStateArgs e)
        {
            try
            {
                if (!e.IsActive())
                {
                    StopForeground(true);
                }
            }
            catch (System.Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        void OnConnectionChanged(object sender, ConnectionChangedEventArgs e)
        {
            try
            {
                if (!e.IsConnected())
                {
                    StopForeground(true);
                }

            }
            catch (System.Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }

        }

        #region ILocationListener implementation

        public void OnLocationChanged(Location location)
        {
            try
            {
                var gpsInfo = new LocationSnapshot();
                gpsInfo.SetLongitude(location.Longitude);
                gpsInfo.SetLatitude(location.Latitude);
                gpsInfo.SetAltitude(location.Altitude);
                gpsInfo.SetBearing(location.Bearing);
                gpsInfo.SetSpeed(location.Speed);
                gpsInfo.SetAccuracy(location.Accuracy);
                RaiseLocationChanged(new LocationChangedArgs(gpsInfo));

            }
            catch (System.Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        public void OnProviderDisabled(string provider)
        {

        }

        public void OnProviderEnabled(string provider)
        {

        }

        public void OnStatusChanged(string provider, [GeneratedEnum] Availability status, Bundle extras)
        {

        }

        #endregion

        #region location events

        public event EventHandler<LocationChangedArgs> LocationChanged;

        void RaiseLocationChanged(LocationChangedArgs e)
        {
            EventHandler<LocationChangedArgs> handler = this.LocationChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion
    }

    class ServiceBinder : Binder
    {

        LocationTrackingService service;
        internal LocationTrackingService Service
        {
            get { return service; }
            private set { service = value; }
        }

        internal ServiceBinder(LocationTrackingService ca) :
            base()
        {
            Service = ca;
        }
    }
}
