using System.Globalization;
using System.Xml;
using ApplicationModel;

namespace ItemModels
{
    /// <summary>
    /// The item of a diagnostic state or count of the vehicle (monitor status, trouble code count...)
    /// </summary>
    internal class DiagnosticItem : KeyedItem
    {
        internal DiagnosticItem(ObdPidKey key)
            : base(key)
        {
        }

        /// <summary>
        /// The kind of the diagnostic items
        /// </summary>
        internal static new Descriptor GetDescriptor()
        {
            return new Descriptor("DiagnosticItem", typeof(DiagnosticItem), Read);
        }

        private static LoggableItem Read(XmlNode node, CultureInfo culture)
        {
            ObdPidKey key = ReadKey(node) as ObdPidKey;
            return key == null ? null : new DiagnosticItem(key);
        }
    }
}
