using System;

namespace LocationModel
{
    /// <summary>
    /// One position of the phone: latitude and longitude in degrees, altitude in metres, bearing in degrees,
    /// speed in metres per second, accuracy in metres, and the time it was taken
    /// </summary>
    public class LocationSnapshot
    {
        private const double EarthRadiusKilometers = 6371.0088;

        private double latitude;
        private double longitude;
        private double altitude;
        private double bearing;
        private double speed;
        private double accuracy;
        private DateTime time = DateTime.Now;

        internal double GetLatitude() { return latitude; }
        internal void SetLatitude(double value) { latitude = value; }

        internal double GetLongitude() { return longitude; }
        internal void SetLongitude(double value) { longitude = value; }

        internal double GetAltitude() { return altitude; }
        internal void SetAltitude(double value) { altitude = value; }

        internal double GetBearing() { return bearing; }
        internal void SetBearing(double value) { bearing = value; }

        /// <summary>
        /// Speed in metres per second
        /// </summary>
        internal double GetSpeed() { return speed; }
        internal void SetSpeed(double value) { speed = value; }

        /// <summary>
        /// Accuracy radius in metres
        /// </summary>
        internal double GetAccuracy() { return accuracy; }
        internal void SetAccuracy(double value) { accuracy = value; }

        internal DateTime GetTime() { return time; }

        /// <summary>
        /// Distance from this position to another one, in kilometres
        /// </summary>
        internal double GetDistanceKilometers(LocationSnapshot other)
        {
            return GetDistanceKilometers(latitude, longitude, other.latitude, other.longitude);
        }

        /// <summary>
        /// Great-circle distance between two positions given in degrees, in kilometres
        /// </summary>
        internal static double GetDistanceKilometers(double latitudeA, double longitudeA, double latitudeB, double longitudeB)
        {
            double phiA = ToRadians(latitudeA);
            double phiB = ToRadians(latitudeB);
            double deltaPhi = ToRadians(latitudeB - latitudeA);
            double deltaLambda = ToRadians(longitudeB - longitudeA);
            double a = Math.Sin(deltaPhi / 2) * Math.Sin(deltaPhi / 2)
                + Math.Cos(phiA) * Math.Cos(phiB) * Math.Sin(deltaLambda / 2) * Math.Sin(deltaLambda / 2);
            double c = 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
            return EarthRadiusKilometers * c;
        }

        private static double ToRadians(double degrees)
        {
            return degrees * Math.PI / 180.0;
        }
    }
}
