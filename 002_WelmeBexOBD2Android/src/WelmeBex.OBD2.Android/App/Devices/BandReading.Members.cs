using System.Globalization;
using System.Xml;
using GeneralStrings = WelmeBex.Resources.General.Strings;

namespace App.Devices
{
    // A CAN service $06 test: MID, TID, unit and scaling id, then value, minimum and maximum (two bytes each).
    // The constructor's current, maximum and complete are the raw value, minimum limit and maximum limit in that order.
    public partial class BandReading
    {
        /// <summary>The monitor (MID) the test belongs to.</summary>
        public ObdMonitorId Monitor => monitor;

        /// <summary>The unit and scaling id of the value and limits.</summary>
        public int UnitId => index;

        /// <summary>Value and limits in the metric unit.</summary>
        public ToleranceBand Band => primaryBand;

        /// <summary>Value and limits in the unit selected for the kind.</summary>
        public ToleranceBand DisplayBand => secondaryBand;

        public double RawValue => current;

        public double RawMinimum => maximum;

        public double RawMaximum => complete;

        /// <summary>False while the test has not completed since codes were cleared (value and limits all zero).</summary>
        public bool IsReady { get => isReady; private set => isReady = value; }

        public override bool IsValid => isValid;

        protected override string DisplayName() => Description;

        protected override string Category() => Key;

        protected override string Code() => string.Format(GeneralStrings.MonitorTestCodeFormat, (int)monitor, (int)Descriptor);

        protected override string Details() => isReady ? secondaryBand.ToString() : GeneralStrings.TestNotCompleteText;

        protected override bool IsDefined() => isReady;

        public override void WriteXml(XmlWriter xmlWriter, CultureInfo culture)
        {
            xmlWriter.WriteStartElement("MonitorTest");
            xmlWriter.WriteAttributeString("Monitor", ((int)monitor).ToString(culture));
            xmlWriter.WriteAttributeString("Test", ((int)Descriptor).ToString(culture));
            xmlWriter.WriteAttributeString("Unit", index.ToString(culture));
            xmlWriter.WriteAttributeString("Value", current.ToString(culture));
            xmlWriter.WriteAttributeString("Minimum", maximum.ToString(culture));
            xmlWriter.WriteAttributeString("Maximum", complete.ToString(culture));
            xmlWriter.WriteAttributeString("Ready", isReady.ToString(culture));
            xmlWriter.WriteString(ToString());
            xmlWriter.WriteEndElement();
        }

        /// <summary>The tests of one CAN answer to $06 MID: nine bytes a test (MID, TID, UASID, value, minimum, maximum).</summary>
        internal static void Decode(byte[] data, System.Collections.Generic.List<Instrument> readings)
        {
            if (data == null || data.Length < 9)
                return;
            for (int i = 0; i + 9 <= data.Length; i += 9)
            {
                double value = data[i + 3] << 8 | data[i + 4], minimum = data[i + 5] << 8 | data[i + 6], maximum = data[i + 7] << 8 | data[i + 8];
                // A test that has not completed reports value and limits as $0000; misfire counts (TID $0B, $0C) are always reported.
                bool ready = value != 0 || minimum != 0 || maximum != 0 || data[i + 1] == 0x0B || data[i + 1] == 0x0C;
                readings.Add(new BandReading((ObdMonitorId)data[i], (SensorTuningParameter)data[i + 1], data[i + 2], value, minimum, maximum, ready));
            }
        }
    }
}
