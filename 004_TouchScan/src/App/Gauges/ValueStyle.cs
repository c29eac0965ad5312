/*
 * Extends the base style's XML persistence with three values: a color scheme stored as its integer
 * value, a float and a visibility flag. Each value is written as its own element after the base
 * settings and read back by the same element names. On read the scheme element is optional, while
 * the other two must be present.
 */
using Android.Runtime;
using Android.Util;
using App.Localization;

namespace App.Gauges {
  internal class ValueStyle : GlowEffect, IValueVisibility {
    #region Fields
    private float primaryColor;
    private bool valueVisible;
    private ColorScheme secondaryColor;
    #endregion Fields
    #region Properties
    internal float PrimaryColor {
      get { return primaryColor; }
      set { primaryColor = value; }
    }


    public bool ValueVisible {
      get {
        return valueVisible;
      }
      set {
        valueVisible = value;
      }
    }

    internal ColorScheme SecondaryColor {
      get { return secondaryColor; }
      set { secondaryColor = value; }
    }
    #endregion Properties
    #region Methods
    internal override void WriteSettings(System.Xml.XmlWriter writer, System.Globalization.CultureInfo culture) {
      base.WriteSettings(writer, culture);

      // Element names come from StringTable, so reading and writing must use the same entries in
      // the same pairing.
      writer.WriteStartElement(StringTable.ReadTextBlock192());
      // The enum is written as its underlying integer, formatted with the given culture.
      writer.WriteString(((int)SecondaryColor).ToString(culture));
      writer.WriteEndElement();

      writer.WriteStartElement(StringTable.ReadTextBlock193());
      writer.WriteString(PrimaryColor.ToString(culture));
      writer.WriteEndElement();

      writer.WriteStartElement(StringTable.ReadTextBlock194());
      writer.WriteString(ValueVisible.ToString(culture));
      writer.WriteEndElement();
    }

    internal override void ReadSettings(System.Xml.XmlNode node, System.Globalization.CultureInfo culture) {
      base.ReadSettings(node, culture);

      var schemeNode = node[StringTable.ReadTextBlock192()];

      if (schemeNode != null) {
        // If the element is absent, the current scheme is kept.
        SecondaryColor = (ColorScheme)int.Parse(schemeNode.InnerText, culture);
      }

      // A missing element makes the indexer return null and the InnerText access throw.
      PrimaryColor = float.Parse(node[StringTable.ReadTextBlock193()].InnerText, culture);
      // bool.Parse accepts the True or False text that bool.ToString writes, in any letter case.
      ValueVisible = bool.Parse(node[StringTable.ReadTextBlock194()].InnerText);
    }
    #endregion Methods
  }
}
