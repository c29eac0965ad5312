using System;
using System.Drawing;
using System.Globalization;
using System.Xml;
using App.Localization;
using ColorConverters;

namespace App.Gauges
{
    /// <summary>
    /// This class holds the border settings of a gauge theme.
    /// </summary>
    internal class BorderStyle
    {
        private bool visible;
        private Color borderColor;
        private bool rounded;
        private float borderWidth;
        private float radius;

        /// <summary>
        /// Should the border be drawn or not
        /// </summary>
        internal bool Visible
        {
            get { return visible; }
            set { visible = value; }
        }

        /// <summary>
        /// The Border color
        /// </summary>
        internal Color BorderColor
        {
            get { return borderColor; }
            set { borderColor = value; }
        }

        /// <summary>
        /// Should the corners be rounded
        /// </summary>
        internal bool Rounded
        {
            get { return rounded; }
            set { rounded = value; }
        }

        /// <summary>
        /// The Border width
        /// </summary>
        internal float BorderWidth
        {
            get { return borderWidth; }
            set { borderWidth = value; }
        }

        /// <summary>
        /// The Rounding radius for the corners
        /// </summary>
        internal float Radius
        {
            get { return radius; }
            set { radius = value; }
        }

        /// <summary>
        /// This method writes out the border properties
        /// to a specified Xml stream
        /// </summary>
        /// <param name="aXMLWriter"></param>
        /// <param name="ci"></param>
        internal void WriteXml(XmlWriter aXMLWriter, CultureInfo ci)
        {
            aXMLWriter.WriteStartElement(StringTable.ReadTextBlock216());
            aXMLWriter.WriteString(Visible.ToString(ci));
            aXMLWriter.WriteEndElement();

            aXMLWriter.WriteStartElement(StringTable.ReadTextBlock220());
            aXMLWriter.WriteString(ColorText2.Convert(BorderColor, ci));
            aXMLWriter.WriteEndElement();

            aXMLWriter.WriteStartElement(StringTable.DecodeText18());
            aXMLWriter.WriteString(Rounded.ToString(ci));
            aXMLWriter.WriteEndElement();

            aXMLWriter.WriteStartElement(StringTable.DecodeText19());
            aXMLWriter.WriteString(BorderWidth.ToString(ci));
            aXMLWriter.WriteEndElement();

            aXMLWriter.WriteStartElement(StringTable.DecodeText20());
            aXMLWriter.WriteString(Radius.ToString(ci));
            aXMLWriter.WriteEndElement();
        }

        /// <summary>
        /// This method deserializes the Xml Node to this border instance
        /// </summary>
        /// <param name="anXmlNode"></param>
        /// <param name="ci"></param>
        internal void ReadXml(XmlNode anXmlNode, CultureInfo ci)
        {
            BorderColor = ColorText2.Convert(anXmlNode[StringTable.ReadTextBlock220()].InnerText, ci);
            Visible = Boolean.Parse(anXmlNode[StringTable.ReadTextBlock216()].InnerText);
            Rounded = Boolean.Parse(anXmlNode[StringTable.DecodeText18()].InnerText);
            BorderWidth = float.Parse(anXmlNode[StringTable.DecodeText19()].InnerText, ci);
            Radius = float.Parse(anXmlNode[StringTable.DecodeText20()].InnerText, ci);
        }
    }
}
