using TripData;

namespace TripStatistics
{
    /// <summary>
    /// Where a vehicle was left: the position at the end of its latest trip that recorded one
    /// </summary>
    internal class VehicleLocation
    {
        private readonly bool loaded;
        private readonly double latitude;
        private readonly double longitude;

        private VehicleLocation(bool loaded, double latitude, double longitude)
        {
            this.loaded = loaded;
            this.latitude = latitude;
            this.longitude = longitude;
        }

        internal static VehicleLocation GetForVehicle(Sensors.Vehicle vehicle)
        {
            TripStatsRecord trip = vehicle == null ? null : TripStatsStore.GetLastLocatedTrip(vehicle.GetId());
            return trip == null ? new VehicleLocation(false, 0, 0) : new VehicleLocation(true, trip.EndLatitude, trip.EndLongitude);
        }

        /// <summary>
        /// True when a position of the vehicle is known
        /// </summary>
        internal bool DidLoadSuccessfully()
        {
            return loaded;
        }

        internal double GetLatitude()
        {
            return latitude;
        }

        internal double GetLongitude()
        {
            return longitude;
        }
    }
}
