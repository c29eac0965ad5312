using System.Globalization;
using System.Xml;
using App.Localization;

namespace App.Gauges
{
    /// <summary>
    /// This class groups the header, body, border and background settings of a theme.
    /// </summary>
    internal class ThemeSettings
    {
        /// <summary>
        /// These start as null; all four must be set before WriteXml or ReadXml, which call into
        /// them without checks.
        /// </summary>
        private ColorStyle header;
        private ColorStyle body;
        private BorderStyle border;
        private FillStyle background;

        /// <summary>
        /// The header settings
        /// </summary>
        internal ColorStyle Header
        {
            get { return header; }
            set { header = value; }
        }

        /// <summary>
        /// The body settings
        /// </summary>
        internal ColorStyle Body
        {
            get { return body; }
            set { body = value; }
        }

        /// <summary>
        /// The border settings
        /// </summary>
        internal BorderStyle Border
        {
            get { return border; }
            set { border = value; }
        }

        /// <summary>
        /// The background settings
        /// </summary>
        internal FillStyle Background
        {
            get { return background; }
            set { background = value; }
        }

        /// <summary>
        /// This method writes out each part into its own element
        /// </summary>
        /// <param name="aXMLWriter"></param>
        /// <param name="ci"></param>
        internal void WriteXml(XmlWriter aXMLWriter, CultureInfo ci)
        {
            // Each part gets its own wrapping element, so its content cannot mix with the other
            // parts.
            aXMLWriter.WriteStartElement(StringTable.DecodeText21());
            Header.WriteXml(aXMLWriter, ci);
            aXMLWriter.WriteEndElement();

            aXMLWriter.WriteStartElement(StringTable.DecodeText22());
            Body.WriteXml(aXMLWriter, ci);
            aXMLWriter.WriteEndElement();

            aXMLWriter.WriteStartElement(StringTable.DecodeText23());
            Border.WriteXml(aXMLWriter, ci);
            aXMLWriter.WriteEndElement();

            aXMLWriter.WriteStartElement(StringTable.DecodeText24());
            Background.WriteXml(aXMLWriter, ci);
            aXMLWriter.WriteEndElement();
        }

        /// <summary>
        /// This method reads each part from its own element
        /// </summary>
        /// <param name="anXmlNode"></param>
        /// <param name="ci"></param>
        internal void ReadXml(XmlNode anXmlNode, CultureInfo ci)
        {
            // Existing parts are filled in place, not replaced. Each is looked up by the element
            // name that WriteXml used, so element order does not matter, and a missing element
            // hands null to that part's ReadXml.
            Header.ReadXml(anXmlNode[StringTable.DecodeText21()], ci);
            Body.ReadXml(anXmlNode[StringTable.DecodeText22()], ci);
            Border.ReadXml(anXmlNode[StringTable.DecodeText23()], ci);
            Background.ReadXml(anXmlNode[StringTable.DecodeText24()], ci);
        }
    }
}
