/*
 * Abstract base for a keyed reading built on a SensorTuningParameter. Subclasses supply name,
 * category, code, details, definedness and XML output. The constructor fixes the description once,
 * and ToString combines Key, Descriptor and validity text.
 */
using System.Globalization;
using System.Xml;
using App.Strings;

namespace App.Devices
{
    public abstract partial class Instrument
    {
        string description;
        string unit;
        protected SensorTuningParameter Descriptor;
        ReadingStatus status;

        protected abstract string DisplayName();
        protected abstract string Category();
        protected abstract string Code();
        protected abstract string Details();
        protected abstract bool IsDefined();
        /// <summary>
        /// Сериализуемость класса в XML
        /// </summary>
        public abstract void WriteXml(XmlWriter xmlWriter, CultureInfo culture);

        /// <summary>
        /// Delegates with the flag false, so the description comes from ParameterFormatter.
        /// </summary>
        internal Instrument(string a, SensorTuningParameter b) : this(a, b, false) { }
        internal Instrument(string a, SensorTuningParameter b, bool c)
        {
            Key = a;
            Descriptor = b;
            // When c is true, the resource text replaces any description derived from b.
            if (c) description = WelmeBex.Resources.General.Strings.ManufacturerDefinedText;
            else description = ParameterFormatter.GetDescription(b);
        }
        public override string ToString()
        {
            // Picks one of two StringTable texts based on IsValid.
            return string.Format(StringTable.ReadTextAt84000Len38(),
                Key, Descriptor, IsValid ? StringTable.ReadTextAt19852Len8() : StringTable.ReadTextAt33250Len8());
        }
        static readonly int blockSize = 4;
        /// <summary>
        /// Shared threshold of 1e-7 for comparing doubles.
        /// </summary>
        internal static readonly double Tolerance = 0.0000001;
    }
}
