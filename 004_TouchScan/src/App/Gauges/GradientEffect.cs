/*
 * Extends the label style with two numbers and two colors, writing them as four child elements
 * after whatever the base class writes and reading them back the same way.
 */
using System.Globalization;
using System.Xml;
using App.Localization;
using ColorConverters;

namespace App.Gauges
{
	class GradientEffect : LabelStyle
	{
		private float enabled;

		private float width;

		private System.Drawing.Color height;

		private System.Drawing.Color padding;

		internal float Enabled
		{
			get
			{
				return enabled;
			}
			set
			{
				enabled = value;
			}
		}

		internal float Width
		{
			get
			{
				return width;
			}
			set
			{
				width = value;
			}
		}

		internal System.Drawing.Color Height
		{
			get
			{
				return height;
			}
			set
			{
				height = value;
			}
		}

		internal System.Drawing.Color Padding
		{
			get
			{
				return padding;
			}
			set
			{
				padding = value;
			}
		}

		internal override void WriteXml(XmlWriter writer, CultureInfo culture)
		{
			// The base call runs first, so the inherited data comes before these elements inside
			// the caller's open element.
			base.WriteXml(writer, culture);
			writer.WriteStartElement(StringTable.DecodeText07());
			writer.WriteString(Enabled.ToString(culture));
			writer.WriteEndElement();
			writer.WriteStartElement(StringTable.DecodeText08());
			writer.WriteString(Width.ToString(culture));
			writer.WriteEndElement();
			writer.WriteStartElement(StringTable.DecodeText09());
			// Height and Padding hold colors, so they go through the color-to-text conversion
			// instead of ToString.
			writer.WriteString(ColorText2.Convert(Height, culture));
			writer.WriteEndElement();
			writer.WriteStartElement(StringTable.DecodeText10());
			writer.WriteString(ColorText2.Convert(Padding, culture));
			writer.WriteEndElement();
		}

		internal override void ReadXml(XmlNode node, CultureInfo culture)
		{
			base.ReadXml(node, culture);
			// All four elements are required and have no fallbacks, so a missing one throws when
			// InnerText is read from null.
			Enabled = float.Parse(node[StringTable.DecodeText07()].InnerText, culture);
			Width = float.Parse(node[StringTable.DecodeText08()].InnerText, culture);
			Height = ColorText2.Convert(node[StringTable.DecodeText09()].InnerText, culture);
			Padding = ColorText2.Convert(node[StringTable.DecodeText10()].InnerText, culture);
		}
	}
}
