/*
 * Holds drop-shadow parameters (an on/off flag, offsets, blur radius and color) and saves and
 * loads them as XML child elements of a node the caller supplies. WriteXml and ReadXml use the
 * same five element names. Numbers are formatted and parsed with the passed culture, and colors go
 * through ColorText2.Convert in both directions.
 */
using System.Drawing;
using App.Localization;
using ColorConverters;

namespace App.Gauges {
  internal class ShadowSettings2 {
    private bool m_bEnabled;
    private Color m_Color;
    private float m_fBlurRadius;
    private float m_fOffsetX;
    private float m_fOffsetY;

    internal bool Enabled {
      get => m_bEnabled;
      set => m_bEnabled = value;
    } // end property

    internal Color Color {
      get => m_Color;
      set => m_Color = value;
    } // end property

    internal float BlurRadius {
      get => m_fBlurRadius;
      set => m_fBlurRadius = value;
    } // end property

    internal float OffsetX {
      get => m_fOffsetX;
      set => m_fOffsetX = value;
    } // end property

    internal float OffsetY {
      get => m_fOffsetY;
      set => m_fOffsetY = value;
    } // end property

    /// <summary>
    /// Emits Enabled, OffsetX, OffsetY, BlurRadius, then Color. ReadXml finds each element by name,
    /// so this order is not required when reading.
    /// </summary>
    internal void WriteXml(System.Xml.XmlWriter x, System.Globalization.CultureInfo iCultureInfo) {
      x.WriteStartElement(StringTable.ReadTextBlock216());
      x.WriteString(Enabled.ToString(iCultureInfo));
      x.WriteEndElement();
      x.WriteStartElement(StringTable.ReadTextBlock217());
      x.WriteString(OffsetX.ToString(iCultureInfo));
      x.WriteEndElement();
      x.WriteStartElement(StringTable.ReadTextBlock218());
      x.WriteString(OffsetY.ToString(iCultureInfo));
      x.WriteEndElement();
      x.WriteStartElement(StringTable.ReadTextBlock219());
      x.WriteString(BlurRadius.ToString(iCultureInfo));
      x.WriteEndElement();
      x.WriteStartElement(StringTable.ReadTextBlock220());
      x.WriteString(ColorText2.Convert(Color, iCultureInfo));
      x.WriteEndElement();
    } // end WriteXml

    /// <summary>
    /// Assigns in sequence, so a missing element throws at its InnerText access after earlier
    /// properties have already been overwritten. The flag text must be True or False, in any letter
    /// case.
    /// </summary>
    internal void ReadXml(System.Xml.XmlNode x, System.Globalization.CultureInfo iCultureInfo) {
      Enabled = bool.Parse(x[StringTable.ReadTextBlock216()].InnerText);
      OffsetX = float.Parse(x[StringTable.ReadTextBlock217()].InnerText, iCultureInfo);
      OffsetY = float.Parse(x[StringTable.ReadTextBlock218()].InnerText, iCultureInfo);
      BlurRadius = float.Parse(x[StringTable.ReadTextBlock219()].InnerText, iCultureInfo);
      Color = ColorText2.Convert(x[StringTable.ReadTextBlock220()].InnerText, iCultureInfo);
    } // end ReadXml

  } // end class
} // end namespace
