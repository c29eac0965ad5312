using System.Drawing;
using System.Globalization;
using System.Xml;
using App.Localization;
using ColorConverters;

namespace App.Gauges
{
    /// <summary>
    /// This class holds a fill color with its alpha and scale.
    /// </summary>
    internal class FillStyle
    {
        private Color fill;
        private float alpha;
        private float scale;

        /// <summary>
        /// The fill color
        /// </summary>
        internal Color Fill
        {
            get { return fill; }
            set { fill = value; }
        }

        /// <summary>
        /// The alpha
        /// </summary>
        internal float Alpha
        {
            get { return alpha; }
            set { alpha = value; }
        }

        /// <summary>
        /// The scale
        /// </summary>
        internal float Scale
        {
            get { return scale; }
            set { scale = value; }
        }

        /// <summary>
        /// This method writes out the properties to a specified Xml stream
        /// </summary>
        /// <param name="aXMLWriter"></param>
        /// <param name="ci"></param>
        internal void WriteXml(XmlWriter aXMLWriter, CultureInfo ci)
        {
            aXMLWriter.WriteStartElement(StringTable.ReadTextBlock220());
            aXMLWriter.WriteString(ColorText2.Convert(Fill, ci));
            aXMLWriter.WriteEndElement();

            aXMLWriter.WriteStartElement(StringTable.DecodeText17());
            aXMLWriter.WriteString(Alpha.ToString(ci));
            aXMLWriter.WriteEndElement();

            aXMLWriter.WriteStartElement(StringTable.ReadTextBlock219());
            aXMLWriter.WriteString(Scale.ToString(ci));
            aXMLWriter.WriteEndElement();
        }

        /// <summary>
        /// This method deserializes the Xml Node to this instance
        /// </summary>
        /// <param name="anXmlNode"></param>
        /// <param name="ci"></param>
        internal void ReadXml(XmlNode anXmlNode, CultureInfo ci)
        {
            Fill = ColorText2.Convert(anXmlNode[StringTable.ReadTextBlock220()].InnerText, ci);
            Alpha = float.Parse(anXmlNode[StringTable.DecodeText17()].InnerText, ci);
            Scale = float.Parse(anXmlNode[StringTable.ReadTextBlock219()].InnerText, ci);
        }
    }
}
