using System.Linq;
using ApplicationModel;
using ValueModel;

namespace ItemModels
{
    /// <summary>
    /// Checks on the items pages are set up with
    /// </summary>
    internal static class LoggableItemHelper
    {
        /// <summary>
        /// True when the item stands for values the application can give: each of its keys is a
        /// registered item (not the empty key of an unset gauge, nor a user-defined PID since deleted)
        /// </summary>
        internal static bool HasData(LoggableItem item)
        {
            if (item == null)
            {
                return false;
            }
            ItemKey[] keys = item.GetPIDs();
            return keys.Length > 0 && keys.All(key => ReferenceEquals(ItemRegistry.Find(key.GetName()), key));
        }
    }
}
