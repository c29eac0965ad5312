/*
 * Holds the size, colors, font size and optional shadow of a gauge label and round-trips them
 * through XML. WriteXml emits one child element per setting under whatever element the caller has
 * opened, taking element names from StringTable and formatting numbers with the given culture.
 * ReadXml looks each element up by name under the node it is given and parses it back with the
 * same culture. The shadow pair is written only when ShowShadow is true, and Width and the shadow
 * pair are optional on read, so files lacking them still load. Both methods are virtual so that a
 * derived label can add its own elements.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Globalization;
using App.Localization;
using ColorConverters;

namespace App.Gauges
{
    /// <summary>
    /// This class represents the settings of a gauge label.
    /// </summary>
    internal class LabelStyle
    {
        private bool enabled;
        private float width;
        private float height;
        private float padding;
        private Color textColor;
        private float fontSize;
        private Color backColor;
        /// <summary>
        /// Besides its drawing role, this flag decides whether the shadow elements are written at
        /// all.
        /// </summary>
        private bool showShadow;
        private Color shadowColor;

        /// <summary>
        /// Should the label be drawn or not
        /// </summary>
        internal bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        /// <summary>
        /// The label width
        /// </summary>
        internal float Width
        {
            get { return width; }
            set { width = value; }
        }

        /// <summary>
        /// The label height
        /// </summary>
        internal float Height
        {
            get { return height; }
            set { height = value; }
        }

        /// <summary>
        /// The label padding
        /// </summary>
        internal float Padding
        {
            get { return padding; }
            set { padding = value; }
        }

        /// <summary>
        /// The color for the text
        /// </summary>
        internal Color TextColor
        {
            get { return textColor; }
            set { textColor = value; }
        }

        /// <summary>
        /// The Font size of the label
        /// </summary>
        internal float FontSize
        {
            get { return fontSize; }
            set { fontSize = value; }
        }

        /// <summary>
        /// The color behind the text
        /// </summary>
        internal Color BackColor
        {
            get { return backColor; }
            set { backColor = value; }
        }

        /// <summary>
        /// Should the shadow be applied as well
        /// </summary>
        internal bool ShowShadow
        {
            get { return showShadow; }
            set { showShadow = value; }
        }

        /// <summary>
        /// The shadow color when ShowShadow is true
        /// </summary>
        internal Color ShadowColor
        {
            get { return shadowColor; }
            set { shadowColor = value; }
        }

        /// <summary>
        /// This method writes out the label properties
        /// to a specified Xml stream
        /// </summary>
        /// <param name="aXMLWriter"></param>
        /// <param name="ci"></param>
        internal virtual void WriteXml(XmlWriter aXMLWriter, CultureInfo ci)
        {

            aXMLWriter.WriteStartElement(StringTable.ReadTextBlock216());
            // bool.ToString ignores the provider and gives "True" or "False", which Boolean.Parse
            // in ReadXml reads back without needing a culture.
            aXMLWriter.WriteString(Enabled.ToString(ci));
            aXMLWriter.WriteEndElement();

            aXMLWriter.WriteStartElement(StringTable.DecodeText14());
            aXMLWriter.WriteString(Width.ToString(ci));
            aXMLWriter.WriteEndElement();

            aXMLWriter.WriteStartElement(StringTable.DecodeText11());
            aXMLWriter.WriteString(Height.ToString(ci));
            aXMLWriter.WriteEndElement();

            aXMLWriter.WriteStartElement(StringTable.ReadTextBlock219());
            aXMLWriter.WriteString(Padding.ToString(ci));
            aXMLWriter.WriteEndElement();

            // ColorText2.Convert turns the color into text using the culture, and its string
            // overload in ReadXml turns that text back into a Color.
            aXMLWriter.WriteStartElement(StringTable.ReadTextBlock220());
            aXMLWriter.WriteString(ColorText2.Convert(TextColor, ci));
            aXMLWriter.WriteEndElement();

            aXMLWriter.WriteStartElement(StringTable.DecodeText12());
            aXMLWriter.WriteString(FontSize.ToString(ci));
            aXMLWriter.WriteEndElement();

            aXMLWriter.WriteStartElement(StringTable.DecodeText13());
            aXMLWriter.WriteString(ColorText2.Convert(BackColor, ci));
            aXMLWriter.WriteEndElement();

            // When ShowShadow is false, neither shadow element is written, so ShadowColor is not
            // saved; ReadXml treats the missing pair as ShowShadow false.
            if (ShowShadow)
            {
                aXMLWriter.WriteStartElement(StringTable.DecodeText15());
                aXMLWriter.WriteString(ShowShadow.ToString(ci));
                aXMLWriter.WriteEndElement();

                aXMLWriter.WriteStartElement(StringTable.DecodeText16());
                aXMLWriter.WriteString(ColorText2.Convert(ShadowColor, ci));
                aXMLWriter.WriteEndElement();
            }
        }

        /// <summary>
        /// This method deserializes the Xml Node to this label instance
        /// </summary>
        /// <param name="anXmlNode"></param>
        /// <param name="ci"></param>
        internal virtual void ReadXml(XmlNode anXmlNode, CultureInfo ci)
        {
            // Elements are found by name, so the order here need not match WriteXml. A missing
            // required element makes the indexer return null, and reading InnerText then throws
            // NullReferenceException.
            Enabled = Boolean.Parse(anXmlNode[StringTable.ReadTextBlock216()].InnerText);
            // The culture must match the one used for writing. For example, with the invariant
            // culture "12.5" parses to 12.5, while a culture using comma decimals would read the
            // same text differently.
            Height = float.Parse(anXmlNode[StringTable.DecodeText11()].InnerText, ci);
            Padding = float.Parse(anXmlNode[StringTable.ReadTextBlock219()].InnerText, ci);
            TextColor = ColorText2.Convert(anXmlNode[StringTable.ReadTextBlock220()].InnerText, ci);
            FontSize = float.Parse(anXmlNode[StringTable.DecodeText12()].InnerText, ci);
            BackColor = ColorText2.Convert(anXmlNode[StringTable.DecodeText13()].InnerText, ci);
            XmlElement widthNode = anXmlNode[StringTable.DecodeText14()];
            // Width is optional: a label element without it loads with Width 0 rather than
            // failing.
            if (widthNode != null)
            {
                Width = float.Parse(widthNode.InnerText, ci);
            }
            else
            {
                Width = 0;
            }

            XmlElement showShadowNode = anXmlNode[StringTable.DecodeText15()];
            XmlElement shadowColorNode = anXmlNode[StringTable.DecodeText16()];
            // Both shadow elements must be present. If only one exists, ShowShadow becomes false
            // and ShadowColor keeps whatever value it had before the call.
            if (showShadowNode != null && shadowColorNode != null)
            {
                ShowShadow = bool.Parse(showShadowNode.InnerText);
                ShadowColor = ColorText2.Convert(shadowColorNode.InnerText, ci);
            }
            else
            {
                ShowShadow = false;
            }
        }
    }
}
