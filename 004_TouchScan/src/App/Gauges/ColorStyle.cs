using System.Drawing;
using System.Globalization;
using System.Xml;
using App.Localization;
using ColorConverters;

namespace App.Gauges
{
    /// <summary>
    /// This class holds a color with its opacity and blur.
    /// </summary>
    internal class ColorStyle
    {
        private Color tint;
        private float opacity;
        private float blur;

        /// <summary>
        /// The color
        /// </summary>
        internal Color Tint
        {
            get { return tint; }
            set { tint = value; }
        }

        /// <summary>
        /// The opacity
        /// </summary>
        internal float Opacity
        {
            get { return opacity; }
            set { opacity = value; }
        }

        /// <summary>
        /// The blur
        /// </summary>
        internal float Blur
        {
            get { return blur; }
            set { blur = value; }
        }

        /// <summary>
        /// This method writes out the properties to a specified Xml stream
        /// </summary>
        /// <param name="aXMLWriter"></param>
        /// <param name="ci"></param>
        internal void WriteXml(XmlWriter aXMLWriter, CultureInfo ci)
        {
            aXMLWriter.WriteStartElement(StringTable.DecodeText11());
            aXMLWriter.WriteString(Blur.ToString(ci));
            aXMLWriter.WriteEndElement();

            aXMLWriter.WriteStartElement(StringTable.ReadTextBlock219());
            aXMLWriter.WriteString(Opacity.ToString(ci));
            aXMLWriter.WriteEndElement();

            aXMLWriter.WriteStartElement(StringTable.ReadTextBlock220());
            aXMLWriter.WriteString(ColorText2.Convert(Tint, ci));
            aXMLWriter.WriteEndElement();
        }

        /// <summary>
        /// This method deserializes the Xml Node to this instance
        /// </summary>
        /// <param name="anXmlNode"></param>
        /// <param name="ci"></param>
        internal void ReadXml(XmlNode anXmlNode, CultureInfo ci)
        {
            Blur = float.Parse(anXmlNode[StringTable.DecodeText11()].InnerText, ci);
            Opacity = float.Parse(anXmlNode[StringTable.ReadTextBlock219()].InnerText, ci);
            Tint = ColorText2.Convert(anXmlNode[StringTable.ReadTextBlock220()].InnerText, ci);
        }
    }
}
