/*
 * Extends the glow settings with two numbers, a visibility flag, another flag and two colors, and
 * saves or restores them as child XML elements after the inherited ones. Each property hides the
 * base member with the same name, several with a different type. Inside this class, and through a
 * BevelEffect reference, those names therefore mean these fields. The inherited values are reached
 * through a cast to a base type.
 */
using System.Globalization;
using System.Xml;
using App.Localization;
using ColorConverters;

namespace App.Gauges
{
	class BevelEffect : GlowEffect, IValueVisibility
	{
		private float primaryColor;

		private float secondaryColor;

		private bool valueVisible;

		private bool primaryWidth;

		private System.Drawing.Color tertiaryColor;

		private System.Drawing.Color quaternaryColor;

		internal float PrimaryColor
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

		/// <summary>
		/// Public because it implicitly implements IValueVisibility, and an implicit interface
		/// implementation must be public.
		/// </summary>
		public bool ValueVisible
		{
			get
			{
				return valueVisible;
			}
			set
			{
				valueVisible = value;
			}
		}

		internal bool PrimaryWidth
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

		internal override void WriteSettings(XmlWriter writer, CultureInfo culture)
		{
			// The base values are written first, so each level's elements become siblings inside
			// whatever element the caller has open.
			base.WriteSettings(writer, culture);
			writer.WriteStartElement(StringTable.ReadTextBlock237());
			writer.WriteString(PrimaryColor.ToString(culture));
			writer.WriteEndElement();
			writer.WriteStartElement(StringTable.ReadTextBlock238());
			writer.WriteString(SecondaryColor.ToString(culture));
			writer.WriteEndElement();
			writer.WriteStartElement(StringTable.ReadTextBlock194());
			// bool.ToString ignores the culture and writes "True" or "False", and bool.Parse
			// accepts either form on read.
			writer.WriteString(ValueVisible.ToString(culture));
			writer.WriteEndElement();
			writer.WriteStartElement(StringTable.ReadTextBlock239());
			writer.WriteString(PrimaryWidth.ToString(culture));
			writer.WriteEndElement();
			writer.WriteStartElement(StringTable.ReadTextBlock240());
			writer.WriteString(ColorText2.Convert(TertiaryColor, culture));
			writer.WriteEndElement();
			writer.WriteStartElement(StringTable.ReadTextBlock241());
			writer.WriteString(ColorText2.Convert(QuaternaryColor, culture));
			writer.WriteEndElement();
		}

		internal override void ReadSettings(XmlNode node, CultureInfo culture)
		{
			base.ReadSettings(node, culture);
			PrimaryColor = float.Parse(node[StringTable.ReadTextBlock237()].InnerText, culture);
			SecondaryColor = float.Parse(node[StringTable.ReadTextBlock238()].InnerText, culture);
			ValueVisible = bool.Parse(node[StringTable.ReadTextBlock194()].InnerText);
			// This element is optional: when it is missing, PrimaryWidth is reset to false rather
			// than left as it was.
			XmlElement element = node[StringTable.ReadTextBlock239()];
			if (element != null)
			{
				PrimaryWidth = bool.Parse(element.InnerText);
			}
			else
			{
				PrimaryWidth = false;
			}
			// Unlike PrimaryWidth, these two colors keep their current value when their element is
			// missing; on a fresh instance that value is the default Color.
			XmlElement element2 = node[StringTable.ReadTextBlock240()];
			if (element2 != null)
			{
				TertiaryColor = ColorText2.Convert(element2.InnerText, culture);
			}
			XmlElement element3 = node[StringTable.ReadTextBlock241()];
			if (element3 != null)
			{
				QuaternaryColor = ColorText2.Convert(element3.InnerText, culture);
			}
		}
	}
}
