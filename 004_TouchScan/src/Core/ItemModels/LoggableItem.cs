using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using ApplicationModel;

namespace ItemModels
{
    /// <summary>
    /// An item a page shows, logs or charts: the source of a gauge, a graph line or a logged column.
    /// Each kind of item registers a descriptor, by which dashboards, graphs and logging setups
    /// written to XML are read back.
    /// </summary>
    internal abstract class LoggableItem
    {
        private const string TypeAttribute = "Type";

        private static readonly object syncRoot = new object();
        private static readonly Dictionary<string, Descriptor> descriptorsByName = new Dictionary<string, Descriptor>(StringComparer.Ordinal);
        private static readonly Dictionary<Type, Descriptor> descriptorsByType = new Dictionary<Type, Descriptor>();

        /// <summary>
        /// Name that identifies the item
        /// </summary>
        internal abstract string GetName();

        /// <summary>
        /// Name shown to the user
        /// </summary>
        internal abstract string GetDisplayName();

        /// <summary>
        /// Unit the value is shown in by a unit system
        /// </summary>
        /// <param name="units">Unit system</param>
        internal abstract string GetUnitText(ConfigDocument units);

        /// <summary>
        /// The items whose values must be read from the vehicle for this item
        /// </summary>
        internal abstract ItemKey[] GetPIDs();

        /// <summary>
        /// True when the other item shows the same value as this one
        /// </summary>
        internal abstract bool IsSameItem(LoggableItem other);

        /// <summary>
        /// Takes the item's definition from the settings again, after the user changed them
        /// </summary>
        internal abstract void ApplyUserSettings();

        /// <summary>
        /// Writes the item's own data inside the current element
        /// </summary>
        protected abstract void WriteContent(XmlWriter writer, CultureInfo culture);

        /// <summary>
        /// Makes a kind of item known, so that it can be read from XML
        /// </summary>
        /// <param name="descriptor">Descriptor of the kind</param>
        internal static void Register(Descriptor descriptor)
        {
            lock (syncRoot)
            {
                descriptorsByName[descriptor.GetName()] = descriptor;
                descriptorsByType[descriptor.GetItemType()] = descriptor;
            }
        }

        /// <summary>
        /// Writes an item inside the current element
        /// </summary>
        /// <param name="item">Item</param>
        /// <param name="writer">Writer, on an element that has no content yet</param>
        /// <param name="culture">Culture numbers are written in</param>
        internal static void WriteXml(LoggableItem item, XmlWriter writer, CultureInfo culture)
        {
            Descriptor descriptor = FindDescriptor(item.GetType());
            if (descriptor == null)
            {
                throw new InvalidOperationException(item.GetType().Name);
            }
            writer.WriteAttributeString(TypeAttribute, descriptor.GetName());
            item.WriteContent(writer, culture);
        }

        /// <summary>
        /// Reads an item written by <see cref="WriteXml"/>
        /// </summary>
        /// <param name="node">Element the item was written in</param>
        /// <param name="culture">Culture numbers were written in</param>
        /// <returns>Item, or null when its kind or its key is not known</returns>
        internal static LoggableItem ReadXml(XmlNode node, CultureInfo culture)
        {
            XmlAttribute type = node.Attributes == null ? null : node.Attributes[TypeAttribute];
            if (type == null)
            {
                return null;
            }
            Descriptor descriptor;
            lock (syncRoot)
            {
                descriptorsByName.TryGetValue(type.Value, out descriptor);
            }
            return descriptor == null ? null : descriptor.Read(node, culture);
        }

        private static Descriptor FindDescriptor(Type type)
        {
            lock (syncRoot)
            {
                for (Type current = type; current != null; current = current.BaseType)
                {
                    Descriptor descriptor;
                    if (descriptorsByType.TryGetValue(current, out descriptor))
                    {
                        return descriptor;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// A kind of item: the name it is written under and how it is read back
        /// </summary>
        internal class Descriptor
        {
            private readonly string name;
            private readonly Type itemType;
            private readonly Func<XmlNode, CultureInfo, LoggableItem> reader;

            internal Descriptor(string name, Type itemType, Func<XmlNode, CultureInfo, LoggableItem> reader)
            {
                this.name = name;
                this.itemType = itemType;
                this.reader = reader;
            }

            internal string GetName()
            {
                return name;
            }

            internal Type GetItemType()
            {
                return itemType;
            }

            internal LoggableItem Read(XmlNode node, CultureInfo culture)
            {
                return reader(node, culture);
            }
        }
    }
}
