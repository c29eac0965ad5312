/*
 * Holds the root set of effect settings: eight colors, seven numbers and one flag. It turns them
 * into XML child elements and back, using culture-aware text for numbers and colors. Derived
 * effects override WriteSettings and ReadSettings and call these first, so every level's elements
 * end up as siblings inside one parent element. Reading looks up elements by name, so their order
 * does not matter. Eleven elements are required and five are optional, and each optional one falls
 * back to the value the constructor sets.
 */
using System.Globalization;
using System.Xml;
using App.Localization;
using ColorConverters;

namespace App.Gauges
{
	class ShadowEffect
	{
		private System.Drawing.Color primaryColor;

		private System.Drawing.Color secondaryColor;

		private float primaryWidth;

		private System.Drawing.Color tertiaryColor;

		private System.Drawing.Color quaternaryColor;

		private float secondaryWidth;

		private bool enabled;

		private System.Drawing.Color quinaryColor;

		private float tertiaryWidth;

		private float quaternaryWidth;

		private System.Drawing.Color senaryColor;

		private System.Drawing.Color septenaryColor;

		private System.Drawing.Color octonaryColor;

		private float quinaryWidth;

		private float senaryWidth;

		private float septenaryWidth;

		/// <summary>
		/// Like every property here, this passes straight through to its field without validation,
		/// so any value, including NaN or a negative width, is stored and written as given.
		/// </summary>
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

		internal System.Drawing.Color SecondaryColor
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

		internal System.Drawing.Color TertiaryColor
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

		internal bool Enabled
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

		internal System.Drawing.Color QuinaryColor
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

		internal float TertiaryWidth
		{
			get
			{
				return tertiaryWidth;
			}
			set
			{
				tertiaryWidth = value;
			}
		}

		internal float QuaternaryWidth
		{
			get
			{
				return quaternaryWidth;
			}
			set
			{
				quaternaryWidth = value;
			}
		}

		internal System.Drawing.Color SenaryColor
		{
			get
			{
				return senaryColor;
			}
			set
			{
				senaryColor = value;
			}
		}

		internal System.Drawing.Color SeptenaryColor
		{
			get
			{
				return septenaryColor;
			}
			set
			{
				septenaryColor = value;
			}
		}

		internal System.Drawing.Color OctonaryColor
		{
			get
			{
				return octonaryColor;
			}
			set
			{
				octonaryColor = value;
			}
		}

		internal float QuinaryWidth
		{
			get
			{
				return quinaryWidth;
			}
			set
			{
				quinaryWidth = value;
			}
		}

		internal float SenaryWidth
		{
			get
			{
				return senaryWidth;
			}
			set
			{
				senaryWidth = value;
			}
		}

		internal float SeptenaryWidth
		{
			get
			{
				return septenaryWidth;
			}
			set
			{
				septenaryWidth = value;
			}
		}

		/// <summary>
		/// Only the five settings that are optional on read get starting values here. The rest keep
		/// their type defaults (Color.Empty, 0, false) until they are set or read.
		/// </summary>
		internal ShadowEffect()
		{
			TertiaryColor = System.Drawing.Color.Transparent;
			QuaternaryColor = System.Drawing.Color.Transparent;
			SeptenaryWidth = 0.5f;
			PrimaryWidth = 0.5f;
			SecondaryWidth = 0.5f;
		}

		/// <summary>
		/// Writes all sixteen settings unconditionally, each as one element whose name comes from
		/// StringTable. No wrapper element is written, so the elements land inside whatever element
		/// the caller has open.
		/// </summary>
		internal virtual void WriteSettings(XmlWriter writer, CultureInfo culture)
		{
			writer.WriteStartElement(StringTable.ReadTextBlock251());
			writer.WriteString(ColorText2.Convert(PrimaryColor, culture));
			writer.WriteEndElement();
			writer.WriteStartElement(StringTable.ReadTextBlock252());
			writer.WriteString(ColorText2.Convert(SecondaryColor, culture));
			writer.WriteEndElement();
			writer.WriteStartElement(StringTable.ReadTextBlock235());
			// Floats are written with ToString(culture) and read back with float.Parse using the
			// culture passed to ReadSettings, so a round trip holds only when both calls get the
			// same culture.
			writer.WriteString(PrimaryWidth.ToString(culture));
			writer.WriteEndElement();
			// These colors are written like every other color, even while they are still
			// Transparent, so a saved element set always contains them.
			writer.WriteStartElement(StringTable.DecodeText05());
			writer.WriteString(ColorText2.Convert(TertiaryColor, culture));
			writer.WriteEndElement();
			writer.WriteStartElement(StringTable.DecodeText06());
			writer.WriteString(ColorText2.Convert(QuaternaryColor, culture));
			writer.WriteEndElement();
			writer.WriteStartElement(StringTable.ReadTextBlock236());
			writer.WriteString(SecondaryWidth.ToString(culture));
			writer.WriteEndElement();
			writer.WriteStartElement(StringTable.ReadTextBlock253());
			// bool ignores the culture and writes "True" or "False"; ReadSettings parses it with
			// bool.Parse, which accepts either case.
			writer.WriteString(Enabled.ToString(culture));
			writer.WriteEndElement();
			writer.WriteStartElement(StringTable.ReadTextBlock254());
			writer.WriteString(ColorText2.Convert(QuinaryColor, culture));
			writer.WriteEndElement();
			writer.WriteStartElement(StringTable.ReadTextBlock255());
			writer.WriteString(TertiaryWidth.ToString(culture));
			writer.WriteEndElement();
			writer.WriteStartElement(StringTable.ReadTextBlock256());
			writer.WriteString(QuaternaryWidth.ToString(culture));
			writer.WriteEndElement();
			writer.WriteStartElement(StringTable.ReadTextBlock257());
			writer.WriteString(ColorText2.Convert(SenaryColor, culture));
			writer.WriteEndElement();
			writer.WriteStartElement(StringTable.DecodeText01());
			writer.WriteString(ColorText2.Convert(SeptenaryColor, culture));
			writer.WriteEndElement();
			writer.WriteStartElement(StringTable.DecodeText02());
			writer.WriteString(ColorText2.Convert(OctonaryColor, culture));
			writer.WriteEndElement();
			writer.WriteStartElement(StringTable.DecodeText03());
			writer.WriteString(QuinaryWidth.ToString(culture));
			writer.WriteEndElement();
			writer.WriteStartElement(StringTable.DecodeText04());
			writer.WriteString(SenaryWidth.ToString(culture));
			writer.WriteEndElement();
			writer.WriteStartElement(StringTable.ReadTextBlock249());
			writer.WriteString(SeptenaryWidth.ToString(culture));
			writer.WriteEndElement();
		}

		internal virtual void ReadSettings(XmlNode node, CultureInfo culture)
		{
			// These elements are required: if one is missing, the indexer returns null and reading
			// InnerText throws, and any settings read before it stay assigned.
			PrimaryColor = ColorText2.Convert(node[StringTable.ReadTextBlock251()].InnerText, culture);
			SecondaryColor = ColorText2.Convert(node[StringTable.ReadTextBlock252()].InnerText, culture);
			Enabled = bool.Parse(node[StringTable.ReadTextBlock253()].InnerText);
			QuinaryColor = ColorText2.Convert(node[StringTable.ReadTextBlock254()].InnerText, culture);
			TertiaryWidth = float.Parse(node[StringTable.ReadTextBlock255()].InnerText, culture);
			QuaternaryWidth = float.Parse(node[StringTable.ReadTextBlock256()].InnerText, culture);
			SenaryColor = ColorText2.Convert(node[StringTable.ReadTextBlock257()].InnerText, culture);
			SeptenaryColor = ColorText2.Convert(node[StringTable.DecodeText01()].InnerText, culture);
			OctonaryColor = ColorText2.Convert(node[StringTable.DecodeText02()].InnerText, culture);
			QuinaryWidth = float.Parse(node[StringTable.DecodeText03()].InnerText, culture);
			SenaryWidth = float.Parse(node[StringTable.DecodeText04()].InnerText, culture);
			// Optional elements fall back to the constructor's values, so an object read from XML
			// without them matches a freshly built one; for example, a missing PrimaryWidth
			// element gives 0.5.
			XmlElement element = node[StringTable.ReadTextBlock235()];
			PrimaryWidth = (element != null) ? float.Parse(element.InnerText, culture) : 0.5f;
			element = node[StringTable.DecodeText05()];
			TertiaryColor = (element != null) ? ColorText2.Convert(element.InnerText, culture) : System.Drawing.Color.Transparent;
			element = node[StringTable.DecodeText06()];
			QuaternaryColor = (element != null) ? ColorText2.Convert(element.InnerText, culture) : System.Drawing.Color.Transparent;
			// After this method returns, SoftGlowEffect reads this element and the PrimaryWidth
			// element again with a 0.55 fallback, so for that type the 0.5 here is replaced.
			element = node[StringTable.ReadTextBlock236()];
			SecondaryWidth = (element != null) ? float.Parse(element.InnerText, culture) : 0.5f;
			element = node[StringTable.ReadTextBlock249()];
			SeptenaryWidth = (element != null) ? float.Parse(element.InnerText, culture) : 0.5f;
		}
	}
}
