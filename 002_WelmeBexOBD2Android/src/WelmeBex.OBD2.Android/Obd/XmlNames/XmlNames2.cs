/*
 * Maps each of ten XmlNameKey values to an XML name read from StringTable, so serialization
 * attributes can be written with an enum key instead of a literal name. The four attribute
 * subclasses look their key up in XmlNameMap inside the constructor and pass the name to the
 * matching System.Xml.Serialization attribute, which XmlSerializer then reads by reflection.
 */
using App.Strings ;

namespace Obd.XmlNames
{
    public static class XmlNames2
    {
        internal static readonly string XmlName0 = StringTable.DecodeEntry20();
        internal static readonly string XmlName1 = StringTable.DecodeEntry21();
        internal static readonly string XmlName2 = StringTable.DecodeEntry22();
        internal static readonly string XmlName3 = StringTable.TextAt79796();
        internal static readonly string XmlName4 = StringTable.DecodeEntry23();
        internal static readonly string XmlName5 = StringTable.DecodeEntry24();
        internal static readonly string XmlName6 = StringTable.DecodeEntry25();
        internal static readonly string XmlName7 = StringTable.ReadText22();
        internal static readonly string XmlName8 = StringTable.DecodeEntry26();
        internal static readonly string XmlName9 = StringTable.DecodeEntry27();
        /// <summary>
        /// Static initializers run in textual order, so XmlName0 to XmlName9 are set before this
        /// map is built; moving the map above them would fill it with nulls. A key absent from the
        /// map makes an attribute constructor throw KeyNotFoundException.
        /// </summary>
        internal static readonly System.Collections.Generic.Dictionary<XmlNames2.XmlNameKey, string> XmlNameMap
            = new System.Collections.Generic.Dictionary<XmlNames2.XmlNameKey, string>()
            {
                { XmlNameKey.Key0, XmlNames2.XmlName0 },
                { XmlNameKey.Key1, XmlNames2.XmlName1 },
                { XmlNameKey.Key2, XmlNames2.XmlName2 },
                { XmlNameKey.Key3, XmlNames2.XmlName3 },
                { XmlNameKey.Key4, XmlNames2.XmlName4 },
                { XmlNameKey.Key5, XmlNames2.XmlName5 },
                { XmlNameKey.Key6, XmlNames2.XmlName6 },
                { XmlNameKey.Key7, XmlNames2.XmlName7 },
                { XmlNameKey.Key8, XmlNames2.XmlName8 },
                { XmlNameKey.Key9, XmlNames2.XmlName9 },
            };

        public enum XmlNameKey
        {
            Key0 = 0,
            Key1 = 1,
            Key2 = 2,
            Key3 = 3,
            Key4 = 4,
            Key5 = 5,
            Key6 = 6,
            Key7 = 7,
            Key8 = 8,
            Key9 = 9
        }
    }

    /// <summary>
    /// The lookup runs when the attribute is instantiated, for instance when XmlSerializer builds
    /// its mapping for SignedDocument.
    /// </summary>
    public class XmlRootNameAttribute : System.Xml.Serialization.XmlRootAttribute
    {
        public XmlRootNameAttribute(XmlNames2.XmlNameKey id) : base(XmlNames2.XmlNameMap[id])
        {
        }
    }

    public class XmlElementNameAttribute : System.Xml.Serialization.XmlElementAttribute
    {
        public XmlElementNameAttribute(XmlNames2.XmlNameKey id) : base(XmlNames2.XmlNameMap[id])
        {
        }
    }

    public class XmlArrayNameAttribute : System.Xml.Serialization.XmlArrayAttribute
    {
        public XmlArrayNameAttribute(XmlNames2.XmlNameKey id) : base(XmlNames2.XmlNameMap[id])
        {
        }
    }

    public class XmlArrayItemNameAttribute : System.Xml.Serialization.XmlArrayItemAttribute
    {
        public XmlArrayItemNameAttribute(XmlNames2.XmlNameKey id) : base(XmlNames2.XmlNameMap[id])
        {
        }
    }
}
