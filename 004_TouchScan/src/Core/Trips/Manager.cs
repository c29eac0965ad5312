using System;
using System.Collections.Generic;
using System.Linq;
using ApplicationModel;
using App.Helpers;
using ItemModels;
using LocationModel;
using TripData;

namespace Trips
{
    /// <summary>
    /// Follows the trips of the connected vehicle: from the vehicle speed and the fuel rate it reads it
    /// works out the distance and fuel of the current trip, adds them to the vehicle's trip meters,
    /// publishes the trip's values and, when the vehicle disconnects, keeps the trip for the statistics.
    /// A connection to the same vehicle within the continuation time continues the same trip.
    /// </summary>
    internal static class Manager
    {
        private const double MaxReadingGapSeconds = 10;

        private static readonly object syncRoot = new object();
        private static readonly TripReader reader = new TripReader();

        private static AppInfo clock;
        private static ItemContext context;
        private static VehicleDataCache connection;
        private static TimeSpan continuationTime = TimeSpan.Zero;
        private static EventHandler<ErrorEventArgs> fault;

        private static Sensors.Vehicle tripVehicle;
        private static TripStatsRecord trip;
        private static DateTime lastDisconnection;
        private static bool connected;
        private static LocationSnapshot lastLocation;
        private static PidValue lastSpeed;
        private static PidValue lastFuelRate;

        /// <summary>
        /// Starts following the connection and the values read
        /// </summary>
        /// <param name="appClock">The connection to the vehicle</param>
        /// <param name="itemContext">The item context that reads the values</param>
        /// <param name="monitor">The sensor monitor (the trips follow the connection itself)</param>
        /// <param name="location">The phone's position, to know where the vehicle was left</param>
        /// <param name="vehicles">The active vehicle</param>
        internal static void Configure(AppInfo appClock, ItemContext itemContext, Monitoring.Sensors monitor, ILocationProvider location, VehicleDataCache vehicles)
        {
            lock (syncRoot)
            {
                clock = appClock;
                context = itemContext;
                connection = vehicles;
            }
            appClock.GetConnection().AddConnectionChangedHandler(OnConnectionChanged);
            vehicles.AddStartedHandler(OnVehicleIdentified);
            itemContext.AddMessageHandler(OnValueReceived);
            itemContext.ItemsChanged += OnItemsChanged;
            location.LocationChanged += OnLocationChanged;
            itemContext.RegisterPageListFragment(reader);
            if (appClock.GetConnection().IsConnected())
            {
                StartOrContinue();
            }
        }

        /// <summary>
        /// How long after a disconnection a new connection to the same vehicle continues the trip
        /// </summary>
        internal static void SetContinuationTime(TripContinuationTime time)
        {
            lock (syncRoot)
            {
                continuationTime = TimeSpan.FromMinutes((int)time);
            }
        }

        /// <summary>
        /// Opens the database the trips are kept in, in the given folder
        /// </summary>
        internal static void SetDatabasePath(string folder)
        {
            TripStatsStore.Open(folder);
        }

        internal static void AddFaultHandler(EventHandler<ErrorEventArgs> handler)
        {
            lock (syncRoot)
            {
                fault += handler;
            }
        }

        /// <summary>
        /// Ends the current trip now and starts a new one
        /// </summary>
        internal static void ResetTrip()
        {
            lock (syncRoot)
            {
                if (trip == null)
                {
                    return;
                }
                if (connected)
                {
                    EndTrip(DateTime.Now);
                }
                trip = null;
                if (connected)
                {
                    StartTrip(DateTime.Now);
                }
            }
            PublishTrip();
        }

        private static void OnConnectionChanged(object sender, ConnectionChangedEventArgs e)
        {
            try
            {
                if (e.IsConnected())
                {
                    // a new connection waits for its vehicle to be identified; one made again by itself goes on at once
                    if (e.IsReconnect())
                    {
                        StartOrContinue();
                    }
                }
                else
                {
                    Sensors.Vehicle vehicle;
                    lock (syncRoot)
                    {
                        connected = false;
                        lastDisconnection = DateTime.Now;
                        EndTrip(lastDisconnection);
                        vehicle = tripVehicle;
                        if (continuationTime == TimeSpan.Zero)
                        {
                            trip = null;
                        }
                    }
                    reader.RaiseChanged();
                    if (vehicle != null)
                    {
                        Sensors.DashboardRepository.SaveTripMeters(vehicle.GetTripMeterManager());
                    }
                }
            }
            catch (Exception ex)
            {
                RaiseFault(ex);
            }
        }

        private static void OnVehicleIdentified(object sender, EventArgs e)
        {
            try
            {
                StartOrContinue();
            }
            catch (Exception ex)
            {
                RaiseFault(ex);
            }
        }

        private static void StartOrContinue()
        {
            Sensors.Vehicle vehicle = connection == null ? null : connection.GetActiveVehicle();
            lock (syncRoot)
            {
                connected = true;
                lastSpeed = null;
                lastFuelRate = null;
                DateTime now = DateTime.Now;
                bool sameVehicle = vehicle != null && tripVehicle != null && vehicle.IsSameVehicle(tripVehicle);
                if (trip == null || !sameVehicle || now - lastDisconnection > continuationTime)
                {
                    trip = null;
                    tripVehicle = vehicle;
                    if (vehicle != null)
                    {
                        StartTrip(now);
                    }
                }
            }
            reader.RaiseChanged();
            PublishTrip();
        }

        private static void StartTrip(DateTime time)
        {
            trip = new TripStatsRecord
            {
                VehicleId = tripVehicle.GetId(),
                StartTime = time,
                EndTime = time,
            };
        }

        /// <summary>
        /// Keeps the trip as it is at the given time; a trip in which the vehicle neither moved nor used fuel is not kept
        /// </summary>
        private static void EndTrip(DateTime time)
        {
            if (trip == null)
            {
                return;
            }
            trip.EndTime = time;
            if (lastLocation != null)
            {
                trip.HasEndLocation = true;
                trip.EndLatitude = lastLocation.GetLatitude();
                trip.EndLongitude = lastLocation.GetLongitude();
            }
            if (trip.Distance > 0 || trip.FuelUsed > 0)
            {
                TripStatsStore.Save(trip);
            }
        }

        private static void OnValueReceived(object sender, MessageEventArgs e)
        {
            try
            {
                PidValue value = e.GetMessage();
                if (value == null)
                {
                    return;
                }
                ItemKey key = value.GetKey();
                double distance = 0;
                double fuel = 0;
                Sensors.Vehicle vehicle;
                lock (syncRoot)
                {
                    if (trip == null || !connected)
                    {
                        return;
                    }
                    if (key == ItemKey.GetObdKeys().VehicleSpeed)
                    {
                        // km/h over hours: trapezoid between two readings
                        distance = Integrate(lastSpeed, value) / 3600d;
                        lastSpeed = value;
                    }
                    else if (key == ItemKey.GetCurrent().GetFirstParameter())
                    {
                        // litres per hour over hours
                        fuel = Integrate(lastFuelRate, value) / 3600d;
                        lastFuelRate = value;
                    }
                    else
                    {
                        return;
                    }
                    trip.Distance += distance;
                    trip.FuelUsed += fuel;
                    trip.EndTime = value.GetTime();
                    vehicle = tripVehicle;
                }
                if (vehicle != null && (distance > 0 || fuel > 0))
                {
                    vehicle.GetTripMeterManager().Add(distance, fuel);
                }
                PublishTrip();
            }
            catch (Exception ex)
            {
                RaiseFault(ex);
            }
        }

        /// <summary>
        /// Area under the readings between the previous one and this one, in value × seconds; none across a long gap
        /// </summary>
        private static double Integrate(PidValue previous, PidValue current)
        {
            if (previous == null)
            {
                return 0;
            }
            double seconds = (current.GetTime() - previous.GetTime()).TotalSeconds;
            if (seconds <= 0 || seconds > MaxReadingGapSeconds)
            {
                return 0;
            }
            return Math.Max(0, (previous.GetValue() + current.GetValue()) / 2d * seconds);
        }

        private static void OnLocationChanged(object sender, LocationChangedArgs e)
        {
            lock (syncRoot)
            {
                lastLocation = e.GetLocation();
            }
        }

        private static void OnItemsChanged(object sender, EventArgs e)
        {
            try
            {
                PublishTrip();
            }
            catch (Exception ex)
            {
                RaiseFault(ex);
            }
        }

        /// <summary>
        /// Publishes the distance, fuel and time of the current trip as the values of the trip items a page shows or logs
        /// </summary>
        private static void PublishTrip()
        {
            ItemContext target;
            PidValue[] values;
            lock (syncRoot)
            {
                target = context;
                if (target == null || trip == null || ConfigurationModel.TripDistance == null)
                {
                    return;
                }
                DateTime now = DateTime.Now;
                values = new[]
                {
                    new PidValue(ConfigurationModel.TripDistance, now, trip.Distance),
                    new PidValue(ConfigurationModel.TripFuelUsed, now, trip.FuelUsed),
                    new PidValue(ConfigurationModel.TripTime, now, (trip.EndTime - trip.StartTime).TotalMinutes),
                };
            }
            IList<ItemKey> required = target.GetActiveItems();
            target.Publish(values.Where(value => required.Contains(value.GetKey())).ToArray());
        }

        private static void RaiseFault(Exception ex)
        {
            EventHandler<ErrorEventArgs> handler;
            lock (syncRoot)
            {
                handler = fault;
            }
            handler?.Invoke(null, new ErrorEventArgs(ex));
        }

        /// <summary>
        /// Asks the item context for the vehicle speed and the fuel rate while the vehicle is connected
        /// </summary>
        private class TripReader : IPageListFragment
        {
            public ItemKey[] RequiredPids
            {
                get
                {
                    lock (syncRoot)
                    {
                        if (!connected)
                        {
                            return null;
                        }
                    }
                    return new[] { ItemKey.GetObdKeys().VehicleSpeed, ItemKey.GetCurrent().GetFirstParameter() };
                }
            }

            public event EventHandler RequiredPIDsChanged;

            internal void RaiseChanged()
            {
                RequiredPIDsChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
