/*
 * Adds eight values to the shadow settings, two colors and six numbers, and writes or reads them
 * as named child elements after the base ones. Its properties hide the base members with the same
 * names, several with a different type. Base values such as the float PrimaryWidth must therefore
 * be reached through a ShadowEffect cast, as SoftGlowEffect does. Both the constructor and the
 * reader give TertiaryColor and QuinaryColor 0.5 when nothing else is known.
 */
using System.Globalization;
using System.Xml;
using App.Localization;
using ColorConverters;

namespace App.Gauges
{
	class GlowEffect : ShadowEffect
	{
		private System.Drawing.Color primaryColor;

		private float secondaryColor;

		private float primaryWidth;

		private float tertiaryColor;

		private System.Drawing.Color quaternaryColor;

		private float secondaryWidth;

		private float enabled;

		private float quinaryColor;

		internal System.Drawing.Color PrimaryColor
		{
			get
			{
				return primaryColor;
			}
			set
			{
				primaryColor = value;
			}
		}

		internal float SecondaryColor
		{
			get
			{
				return secondaryColor;
			}
			set
			{
				secondaryColor = value;
			}
		}

		internal float PrimaryWidth
		{
			get
			{
				return primaryWidth;
			}
			set
			{
				primaryWidth = value;
			}
		}

		internal float TertiaryColor
		{
			get
			{
				return tertiaryColor;
			}
			set
			{
				tertiaryColor = value;
			}
		}

		internal System.Drawing.Color QuaternaryColor
		{
			get
			{
				return quaternaryColor;
			}
			set
			{
				quaternaryColor = value;
			}
		}

		internal float SecondaryWidth
		{
			get
			{
				return secondaryWidth;
			}
			set
			{
				secondaryWidth = value;
			}
		}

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

		internal float QuinaryColor
		{
			get
			{
				return quinaryColor;
			}
			set
			{
				quinaryColor = value;
			}
		}

		/// <summary>
		/// These defaults match the fallbacks that ReadSettings uses for the same optional
		/// elements, so a new object and one read from XML without those elements agree.
		/// </summary>
		internal GlowEffect()
		{
			TertiaryColor = 0.5f;
			QuinaryColor = 0.5f;
		}

		/// <summary>
		/// The element order here differs from ReadSettings. That does no harm, because reading
		/// looks up each element by name and takes the first child with that name.
		/// </summary>
		internal override void WriteSettings(XmlWriter writer, CultureInfo culture)
		{
			base.WriteSettings(writer, culture);
			writer.WriteStartElement(StringTable.ReadTextBlock242());
			writer.WriteString(ColorText2.Convert(QuaternaryColor, culture));
			writer.WriteEndElement();
			writer.WriteStartElement(StringTable.ReadTextBlock243());
			// Numbers are written with the given culture, so reading must use the same culture:
			// under a culture with a comma decimal separator, 0.5 is written as "0,5".
			writer.WriteString(SecondaryWidth.ToString(culture));
			writer.WriteEndElement();
			writer.WriteStartElement(StringTable.ReadTextBlock244());
			writer.WriteString(Enabled.ToString(culture));
			writer.WriteEndElement();
			writer.WriteStartElement(StringTable.ReadTextBlock250());
			writer.WriteString(QuinaryColor.ToString(culture));
			writer.WriteEndElement();
			writer.WriteStartElement(StringTable.ReadTextBlock245());
			writer.WriteString(ColorText2.Convert(PrimaryColor, culture));
			writer.WriteEndElement();
			writer.WriteStartElement(StringTable.ReadTextBlock246());
			writer.WriteString(SecondaryColor.ToString(culture));
			writer.WriteEndElement();
			writer.WriteStartElement(StringTable.ReadTextBlock247());
			writer.WriteString(PrimaryWidth.ToString(culture));
			writer.WriteEndElement();
			writer.WriteStartElement(StringTable.ReadTextBlock248());
			writer.WriteString(TertiaryColor.ToString(culture));
			writer.WriteEndElement();
		}

		internal override void ReadSettings(XmlNode node, CultureInfo culture)
		{
			base.ReadSettings(node, culture);
			// These six elements are required: if one is missing, the indexer returns null and
			// reading InnerText throws.
			QuaternaryColor = ColorText2.Convert(node[StringTable.ReadTextBlock242()].InnerText, culture);
			SecondaryWidth = float.Parse(node[StringTable.ReadTextBlock243()].InnerText, culture);
			Enabled = float.Parse(node[StringTable.ReadTextBlock244()].InnerText, culture);
			PrimaryColor = ColorText2.Convert(node[StringTable.ReadTextBlock245()].InnerText, culture);
			SecondaryColor = float.Parse(node[StringTable.ReadTextBlock246()].InnerText, culture);
			PrimaryWidth = float.Parse(node[StringTable.ReadTextBlock247()].InnerText, culture);
			XmlElement element = node[StringTable.ReadTextBlock248()];
			TertiaryColor = (element != null) ? float.Parse(element.InnerText, culture) : 0.5f;
			// ShadowEffect writes this element, not this class; SeptenaryWidth exists only on the
			// base, so the name resolves there.
			element = node[StringTable.ReadTextBlock249()];
			SeptenaryWidth = (element != null) ? float.Parse(element.InnerText, culture) : 0.5f;
			element = node[StringTable.ReadTextBlock250()];
			QuinaryColor = (element != null) ? float.Parse(element.InnerText, culture) : 0.5f;
		}
	}
}
