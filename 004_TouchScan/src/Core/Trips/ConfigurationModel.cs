using App.Devices;
using ApplicationModel;
using ValueModel;
using WelmeBex.Resources.General;

namespace Trips
{
    /// <summary>
    /// The items of the current trip that dashboards can show and logs can record: its distance, the
    /// fuel it used and its driving time, published by <see cref="Manager"/> while the vehicle is connected
    /// </summary>
    internal static class ConfigurationModel
    {
        private static ItemKey tripDistance;
        private static ItemKey tripFuelUsed;
        private static ItemKey tripTime;

        /// <summary>
        /// Registers the items of the trip
        /// </summary>
        internal static void Initialize()
        {
            tripDistance = ItemRegistry.Register(new ItemKey("TripDistance", Strings.TripDistanceText, null, ParameterKind.Distance, new ValueRange(0d, 1000d)));
            tripFuelUsed = ItemRegistry.Register(new ItemKey("TripFuelUsed", Strings.TripFuelUsedText, null, ParameterKind.FluidVolume, new ValueRange(0d, 100d)));
            tripTime = ItemRegistry.Register(new ItemKey("TripTime", Strings.TripTimeText, null, ParameterKind.Minutes, new ValueRange(0d, 600d)));
        }

        /// <summary>
        /// Distance of the trip in kilometres
        /// </summary>
        internal static ItemKey TripDistance
        {
            get { return tripDistance; }
        }

        /// <summary>
        /// Fuel the trip used in litres
        /// </summary>
        internal static ItemKey TripFuelUsed
        {
            get { return tripFuelUsed; }
        }

        /// <summary>
        /// Driving time of the trip in minutes
        /// </summary>
        internal static ItemKey TripTime
        {
            get { return tripTime; }
        }
    }
}
