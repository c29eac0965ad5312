using System.Globalization;
using System.Xml;
using ApplicationModel;
using ValueModel;

namespace ItemModels
{
    /// <summary>
    /// The item of one key: the value of an OBD-II parameter, a user-defined PID, a calculated value...
    /// </summary>
    internal class KeyedItem : LoggableItem
    {
        private const string KeyElement = "Key";

        private ItemKey key;

        internal KeyedItem(ItemKey key)
        {
            this.key = key;
        }

        /// <summary>
        /// Key of the item
        /// </summary>
        internal ItemKey GetKey()
        {
            return key;
        }

        internal override string GetName()
        {
            return key.GetName();
        }

        internal override string GetDisplayName()
        {
            return key.GetLabel();
        }

        internal override string GetUnitText(ConfigDocument units)
        {
            return key.GetUnitText(units);
        }

        internal override ItemKey[] GetPIDs()
        {
            return ReferenceEquals(key, ItemKey.GetDefaults().Undefined) ? new ItemKey[0] : new ItemKey[] { key };
        }

        internal override bool IsSameItem(LoggableItem other)
        {
            KeyedItem item = other as KeyedItem;
            return item != null && (ReferenceEquals(item.key, key) || item.key.GetName() == key.GetName());
        }

        internal override void ApplyUserSettings()
        {
            ItemKey registered = ItemRegistry.Find(key.GetName());
            if (registered != null)
            {
                key = registered;
            }
        }

        protected override void WriteContent(XmlWriter writer, CultureInfo culture)
        {
            writer.WriteElementString(KeyElement, key.GetName());
        }

        /// <summary>
        /// The key written by <see cref="WriteContent"/>, or null when no item has that name any more
        /// </summary>
        protected static ItemKey ReadKey(XmlNode node)
        {
            XmlElement element = node[KeyElement];
            return element == null ? null : ItemRegistry.Find(element.InnerText);
        }

        /// <summary>
        /// The kind of the items of one key
        /// </summary>
        internal static Descriptor GetDescriptor()
        {
            return new Descriptor("KeyedItem", typeof(KeyedItem), Read);
        }

        private static LoggableItem Read(XmlNode node, CultureInfo culture)
        {
            ItemKey key = ReadKey(node);
            return key == null ? null : new KeyedItem(key);
        }
    }
}
