using System.Globalization;
using System.Xml;
using ItemModels;

namespace LoggableItemModel
{
    /// <summary>
    /// The item of a value measured by a sensor of the phone; a page that shows it needs that sensor
    /// </summary>
    internal class WrappedItem : KeyedItem
    {
        internal WrappedItem(ItemValue key)
            : base(key)
        {
        }

        /// <summary>
        /// The kind of the phone sensor items
        /// </summary>
        internal static new Descriptor GetDescriptor()
        {
            return new Descriptor("SensorItem", typeof(WrappedItem), Read);
        }

        private static LoggableItem Read(XmlNode node, CultureInfo culture)
        {
            ItemValue key = ReadKey(node) as ItemValue;
            return key == null ? null : new WrappedItem(key);
        }
    }
}
