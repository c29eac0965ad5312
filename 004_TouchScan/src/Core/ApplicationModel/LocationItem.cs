using App.Devices;
using WelmeBex.Resources.General;

namespace ApplicationModel
{
    /// <summary>
    /// The key of a value of the phone's position (latitude, longitude, bearing), published by the
    /// location service while a page shows or logs it
    /// </summary>
    internal class LocationItem : ItemKey
    {
        internal LocationItem(string name, string label, ParameterKind unitKind, ValueRange range)
            : base(name, label, label, unitKind, range)
        {
        }
    }

    /// <summary>
    /// The values of the phone's position
    /// </summary>
    internal class LocationKeys : KeyGroup
    {
        private readonly LocationItem latitude = new LocationItem("Latitude", Strings.LatitudeText, ParameterKind.Angle, new ValueRange(-90d, 90d));
        private readonly LocationItem longitude = new LocationItem("Longitude", Strings.LongitudeText, ParameterKind.Angle, new ValueRange(-180d, 180d));
        private readonly LocationItem bearing = new LocationItem("Bearing", Strings.BearingText, ParameterKind.Angle, new ValueRange(0d, 360d));

        internal LocationKeys()
            : base("Location")
        {
        }

        /// <summary>
        /// Latitude in degrees
        /// </summary>
        internal LocationItem GetLatitude()
        {
            return latitude;
        }

        /// <summary>
        /// Longitude in degrees
        /// </summary>
        internal LocationItem GetLongitude()
        {
            return longitude;
        }

        /// <summary>
        /// Direction of travel in degrees from north: the value a compass shows
        /// </summary>
        internal LocationItem ToKey()
        {
            return bearing;
        }

        internal override ItemKey[] GetKeys()
        {
            return new ItemKey[] { latitude, longitude, bearing };
        }
    }
}
