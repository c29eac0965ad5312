/*
 * Groups the parameters of a gradient fill and saves and loads them as XML: the color stops plus
 * angle, offsets, shadow, blur, spread, highlight, intensity and outline. WriteXml writes a
 * container element of stops, with each stop wrapped in its own element and filled by
 * ColorStop.WriteXml, then one text element per scalar. ReadXml rebuilds the stop list from a node
 * query and parses each scalar back. Both take a CultureInfo, which must be the same on save and
 * load.
 */
using System.Collections.Generic;
using System.Drawing;
using App.Localization;
using ColorConverters;

namespace App.Gauges {
  internal class GradientSettings {
    /// <summary>
    /// Created empty in the constructor and replaced by a fresh list on every ReadXml, so it is not
    /// null after construction.
    /// </summary>
    private List<ColorStop> m_Stops;

    private float m_fAngle;
    private float m_fOffsetX;
    private float m_fOffsetY;
    private Color m_ShadowColor;
    private bool m_bIsEnabled;
    private float m_fBlurRadius;
    private float m_fSpread;
    private Color m_HighlightColor;
    private float m_fIntensity;
    private Color m_OutlineColor;

    internal GradientSettings() {
      Stops = new List<ColorStop>();
    } // end constructor

    internal List<ColorStop> Stops {
      get => m_Stops;
      // Private setter: callers can add or remove stops but cannot swap the list itself.
      private set => m_Stops = value;
    } // end property
    internal float Angle {
      get => m_fAngle;
      set => m_fAngle = value;
    } // end property
    internal float OffsetX {
      get => m_fOffsetX;
      set => m_fOffsetX = value;
    } // end property
    internal float OffsetY {
      get => m_fOffsetY;
      set => m_fOffsetY = value;
    } // end property
    internal Color ShadowColor {
      get => m_ShadowColor;
      set => m_ShadowColor = value;
    } // end property
    internal bool IsEnabled {
      get => m_bIsEnabled;
      set => m_bIsEnabled = value;
    } // end property
    internal float BlurRadius {
      get => m_fBlurRadius;
      set => m_fBlurRadius = value;
    } // end property
    internal float Spread {
      get => m_fSpread;
      set => m_fSpread = value;
    } // end property
    internal Color HighlightColor {
      get => m_HighlightColor;
      set => m_HighlightColor = value;
    } // end property
    internal float Intensity {
      get => m_fIntensity;
      set => m_fIntensity = value;
    } // end property
    internal Color OutlineColor {
      get => m_OutlineColor;
      set => m_OutlineColor = value;
    } // end property

    /// <summary>
    /// Writes only child elements; the caller opens and closes the element that holds them. Numbers
    /// go through ToString with the given culture, so under a comma-decimal culture an Angle of 1.5
    /// is written as 1,5.
    /// </summary>
    internal virtual void WriteXml(System.Xml.XmlWriter x, System.Globalization.CultureInfo iCultureInfo) {
      x.WriteStartElement(StringTable.ReadTextBlock234());
      foreach(ColorStop stop in Stops) {
        x.WriteStartElement(StringTable.ReadTextBlock198());
        stop.WriteXml(x, iCultureInfo);
        x.WriteEndElement();
      } // end foreach loop
      x.WriteEndElement();

      x.WriteStartElement(StringTable.ReadTextBlock224());
      x.WriteString(Angle.ToString(iCultureInfo));
      x.WriteEndElement();
      x.WriteStartElement(StringTable.ReadTextBlock225());
      x.WriteString(OffsetX.ToString(iCultureInfo));
      x.WriteEndElement();
      x.WriteStartElement(StringTable.ReadTextBlock226());
      x.WriteString(OffsetY.ToString(iCultureInfo));
      x.WriteEndElement();
      x.WriteStartElement(StringTable.ReadTextBlock227());
      x.WriteString(ColorText2.Convert(ShadowColor, iCultureInfo));
      x.WriteEndElement();
      x.WriteStartElement(StringTable.ReadTextBlock228());
      // bool.ToString ignores the provider and yields True or False, which bool.Parse in ReadXml
      // accepts in any culture.
      x.WriteString(IsEnabled.ToString(iCultureInfo));
      x.WriteEndElement();
      x.WriteStartElement(StringTable.ReadTextBlock229());
      x.WriteString(BlurRadius.ToString(iCultureInfo));
      x.WriteEndElement();
      x.WriteStartElement(StringTable.ReadTextBlock230());
      x.WriteString(Spread.ToString(iCultureInfo));
      x.WriteEndElement();
      x.WriteStartElement(StringTable.ReadTextBlock231());
      x.WriteString(ColorText2.Convert(HighlightColor, iCultureInfo));
      x.WriteEndElement();
      x.WriteStartElement(StringTable.ReadTextBlock232());
      x.WriteString(Intensity.ToString(iCultureInfo));
      x.WriteEndElement();
      x.WriteStartElement(StringTable.ReadTextBlock233());
      x.WriteString(ColorText2.Convert(OutlineColor, iCultureInfo));
      x.WriteEndElement();
    } // end WriteXml

    /// <summary>
    /// Parsing with a different culture than the writer used can misread values silently. For
    /// example, 1,5 parsed under the invariant culture, where the comma is a group separator,
    /// becomes 15.
    /// </summary>
    internal virtual void ReadXml(System.Xml.XmlNode x, System.Globalization.CultureInfo iCultureInfo) {
      // Assigns a new list instead of clearing the old one, so a list fetched earlier from Stops
      // keeps its old contents and is no longer the one this object uses.
      Stops = new List<ColorStop>();
      // The XPath query is evaluated with x as the context node, and each match goes to
      // ColorStop.ReadXml. No match leaves the list empty.
      foreach(System.Xml.XmlNode stopNode in x.SelectNodes(StringTable.ReadTextBlock223())) {
        Stops.Add(ColorStop.ReadXml(stopNode, iCultureInfo));
      } // end foreach loop
      // Each lookup takes the first child of that name. If the child is absent, reading InnerText
      // throws, leaving the properties set so far changed and the rest at their old values.
      Angle = float.Parse(x[StringTable.ReadTextBlock224()].InnerText, iCultureInfo);
      OffsetX = float.Parse(x[StringTable.ReadTextBlock225()].InnerText, iCultureInfo);
      OffsetY = float.Parse(x[StringTable.ReadTextBlock226()].InnerText, iCultureInfo);
      ShadowColor = ColorText2.Convert(x[StringTable.ReadTextBlock227()].InnerText, iCultureInfo);
      IsEnabled = bool.Parse(x[StringTable.ReadTextBlock228()].InnerText);
      BlurRadius = float.Parse(x[StringTable.ReadTextBlock229()].InnerText, iCultureInfo);
      Spread = float.Parse(x[StringTable.ReadTextBlock230()].InnerText, iCultureInfo);
      HighlightColor = ColorText2.Convert(x[StringTable.ReadTextBlock231()].InnerText, iCultureInfo);
      Intensity = float.Parse(x[StringTable.ReadTextBlock232()].InnerText, iCultureInfo);
      OutlineColor = ColorText2.Convert(x[StringTable.ReadTextBlock233()].InnerText, iCultureInfo);
    } // end ReadXml

  } // end class
} // end namespace
