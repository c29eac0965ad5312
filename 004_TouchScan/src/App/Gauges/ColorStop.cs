/*
 * Holds one gradient stop, which is a position, a value and a color, and converts it to and from
 * XML. WriteXml emits three sibling text elements into whatever element the caller has already
 * opened. ReadXml builds a new stop from a node holding those same three children, parsing numbers
 * and color with the culture passed in.
 */
using System.Drawing;
using App.Localization;
using ColorConverters;

namespace App.Gauges {
  internal class ColorStop {
    private float m_fPosition;
    private float m_fValue;
    private Color m_Color;

    internal float Position {
      get => m_fPosition;
      set => m_fPosition = value;
    } // end property
    internal float Value {
      get => m_fValue;
      set => m_fValue = value;
    } // end property
    internal Color Color {
      get => m_Color;
      set => m_Color = value;
    } // end property

    internal void WriteXml(System.Xml.XmlWriter x, System.Globalization.CultureInfo iCultureInfo) {
      x.WriteStartElement(StringTable.ReadTextBlock221());
      x.WriteString(Position.ToString(iCultureInfo));
      x.WriteEndElement();
      x.WriteStartElement(StringTable.ReadTextBlock222());
      x.WriteString(Value.ToString(iCultureInfo));
      x.WriteEndElement();
      x.WriteStartElement(StringTable.ReadTextBlock220());
      x.WriteString(ColorText2.Convert(Color, iCultureInfo));
      x.WriteEndElement();
    } // end WriteXml

    /// <summary>
    /// Each child is found by name, so element order does not matter. A missing child makes the
    /// indexer return null, and reading its InnerText then throws.
    /// </summary>
    internal static ColorStop ReadXml(System.Xml.XmlNode x, System.Globalization.CultureInfo iCultureInfo) => new() {
      Position = float.Parse(x[StringTable.ReadTextBlock221()].InnerText, iCultureInfo),
      Value = float.Parse(x[StringTable.ReadTextBlock222()].InnerText, iCultureInfo),
      Color = ColorText2.Convert(x[StringTable.ReadTextBlock220()].InnerText, iCultureInfo)
    };

  } // end class
} // end namespace
