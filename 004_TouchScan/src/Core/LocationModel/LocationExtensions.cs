using ApplicationModel;
using ItemModels;

namespace LocationModel
{
    /// <summary>
    /// Hands the phone's positions to the item context as the values of the position items
    /// </summary>
    internal static class LocationExtensions
    {
        /// <summary>
        /// Publishes the latitude, longitude and bearing of a position
        /// </summary>
        internal static void ApplyLocation(ItemContext context, LocationSnapshot location)
        {
            LocationKeys keys = ItemKey.GetPositionGroup();
            context.Publish(new[]
            {
                new PidValue(keys.GetLatitude(), location.GetTime(), location.GetLatitude()),
                new PidValue(keys.GetLongitude(), location.GetTime(), location.GetLongitude()),
                new PidValue(keys.ToKey(), location.GetTime(), location.GetBearing()),
            });
        }
    }
}
