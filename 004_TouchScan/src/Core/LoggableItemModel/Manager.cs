using ApplicationModel;
using ValueModel;

namespace LoggableItemModel
{
    /// <summary>
    /// Puts the values of the phone's sensors and position into the item registry
    /// </summary>
    internal static class Manager
    {
        /// <summary>
        /// Registers the keys of the phone's sensors and position
        /// </summary>
        internal static void Initialize()
        {
            ItemRegistry.Register(ItemKey.NewKey());
            ItemRegistry.Register(ItemKey.GetPositionGroup());
        }
    }
}
