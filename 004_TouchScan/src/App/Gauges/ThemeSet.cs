/*
 * Bundles three groups of gauge legend settings and saves and loads them as XML via SettingsBase:
 * the part colors and border, the value display style, and the indicator gradient. ApplyVariant
 * first builds new shared part and indicator settings. It then picks a ValueStyle preset and
 * highlight color for the LegendTheme, and for Light it turns the part colors black. The private
 * factories all start from CreateBaseValueStyle and override a few colors, while CreateSubtleTheme
 * adjusts a Dark theme after construction. ReadContent loads into the existing objects.
 * ApplyVariant always creates Parts and Indicator, but creates Display only for the three handled
 * themes.
 */
using App.Localization;
using System.Drawing;
using System.Xml;
using System.Globalization;

namespace App.Gauges {
  internal class ThemeSet : SettingsBase {
    #region Fields
    private ThemeSettings parts;
    private ValueStyle valueStyle;
    private GradientSettings indicator;
    /// <summary>
    /// Read once when the type is initialized and shared by all instances.
    /// </summary>
    internal static readonly string ThemeName = StringTable.ReadTextBlock195();
    #endregion Fields
    #region Constructors
    internal ThemeSet()
      : this(LegendTheme.Dark) {
    }

    internal ThemeSet(LegendTheme variant) {
      ApplyVariant(variant);
    }
    #endregion Constructors
    #region Properties
    /// <summary>
    /// Gives the same root name as SkinSection.
    /// </summary>
    protected override string RootName {
      get { return StringTable.DecodeText001(); }
    }

    internal ThemeSettings Parts {
      get {
        return parts;
      }
      set {
        parts = value;
      }
    }

    internal ValueStyle Display {
      get {
        return valueStyle;
      }
      set {
        valueStyle = value;
      }
    }

    internal GradientSettings Indicator {
      get {
        return indicator;
      }
      set {
        indicator = value;
      }
    }
    #endregion Properties
    #region Methods
    /// <summary>
    /// Returns a Dark-theme instance, the same as the parameterless constructor.
    /// </summary>
    protected override SettingsBase Create() {
      return new ThemeSet();
    }

    /// <summary>
    /// Writes three named child elements in this order. ReadContent finds them by name, so reading
    /// does not depend on the order.
    /// </summary>
    internal override void WriteContent(XmlWriter writer, CultureInfo culture) {
      writer.WriteStartElement(StringTable.ReadTextBlock196());
      Parts.WriteXml(writer, culture);
      writer.WriteEndElement();

      writer.WriteStartElement(StringTable.ReadTextBlock197());
      Display.WriteSettings(writer, culture);
      writer.WriteEndElement();

      writer.WriteStartElement(StringTable.ReadTextBlock198());
      Indicator.WriteXml(writer, culture);
      writer.WriteEndElement();
    }

    /// <summary>
    /// Each indexer lookup returns the first child element with that name, or null if there is
    /// none. The data is read into the current Parts, Display and Indicator objects, which must not
    /// be null.
    /// </summary>
    internal override void ReadContent(XmlNode node, CultureInfo culture) {
      Parts.ReadXml(node[StringTable.ReadTextBlock196()], culture);
      Display.ReadSettings(node[StringTable.ReadTextBlock197()], culture);
      Indicator.ReadXml(node[StringTable.ReadTextBlock198()], culture);
    }

    /// <summary>
    /// Calling this again replaces Parts and Indicator with new objects and discards any earlier
    /// edits to them. Display and HighlightColor are set only for Dark, DarkRed and Light; for any
    /// other value Display keeps its previous value.
    /// </summary>
    internal void ApplyVariant(LegendTheme variant) {
      Parts = new ThemeSettings();
      Parts.Header = new ColorStyle();
      Parts.Header.Tint = Color.White;
      // The header gets zero opacity and blur, against 1.5 and 8 for the body below.
      Parts.Header.Opacity = 0;
      Parts.Header.Blur = 0;

      Parts.Body = new ColorStyle();
      Parts.Body.Tint = Color.White;
      Parts.Body.Opacity = 1.5f;
      Parts.Body.Blur = 8;

      Parts.Border = new BorderStyle();
      Parts.Border.Visible = true;
      Parts.Border.BorderColor = Color.White;
      Parts.Border.Rounded = false;
      Parts.Border.BorderWidth = 0.035f;
      Parts.Border.Radius = -0.025f;

      Parts.Background = new FillStyle();
      Parts.Background.Fill = Color.White;
      Parts.Background.Alpha = 0.95f;
      Parts.Background.Scale = 0.56f;

      Indicator = new GradientSettings();
      Indicator.Angle = 0.67f;
      Indicator.OffsetX = 0.72f;
      Indicator.OffsetY = 0;
      Indicator.ShadowColor = Color.FromArgb(0, 0, 0);
      Indicator.IsEnabled = true;
      Indicator.BlurRadius = 0.67f;
      Indicator.Spread = 0.72f;
      Indicator.Intensity = 0;
      Indicator.OutlineColor = Color.FromArgb(0, 0, 0);

      // The shared settings above are written first so that the Light branch can override the
      // white part colors afterwards.
      if (variant == LegendTheme.Dark) {
        Display = CreateBlueValueStyle();
        Indicator.HighlightColor = Color.FromArgb(130, 195, 255);
      } else if (variant == LegendTheme.DarkRed) {
        Display = CreateRedValueStyle();
        Indicator.HighlightColor = Color.FromArgb(212, 210, 210);
      } else if (variant == LegendTheme.Light) {
        Display = CreateLightValueStyle();
        Indicator.HighlightColor = Color.FromArgb(30, 144, 255);
        
        // Switches all four part colors from White to Black, so a Light theme has a black header,
        // body, border and background.
        Parts.Background.Fill = Color.Black;
        Parts.Body.Tint = Color.Black;
        Parts.Header.Tint = Color.Black;
        Parts.Border.BorderColor = Color.Black;
      }
    }

    /// <summary>
    /// Dark preset: the base style with dark grey shadow colors, and a light Senary color over a
    /// mid-grey Septenary color.
    /// </summary>
    private static ValueStyle CreateBlueValueStyle() {
      var style = CreateBaseValueStyle();
      ((ShadowEffect)style).PrimaryColor = Color.FromArgb(41, 41, 41);
      ((ShadowEffect)style).SecondaryColor = Color.FromArgb(25, 25, 25);
      style.SenaryColor = Color.FromArgb(240, 245, 240); 
      style.SeptenaryColor = Color.FromArgb(96, 97, 96);

      return style;
    }

    /// <summary>
    /// Same as the Dark preset except the two shadow colors, which are red tones.
    /// </summary>
    private static ValueStyle CreateRedValueStyle() {
      var style = CreateBaseValueStyle();
      ((ShadowEffect)style).PrimaryColor = Color.FromArgb(223, 0, 0);
      ((ShadowEffect)style).SecondaryColor = Color.FromArgb(10, 0, 0);
      style.SenaryColor = Color.FromArgb(240, 245, 240);
      style.SeptenaryColor = Color.FromArgb(96, 97, 96);

      return style;
    }

    /// <summary>
    /// Reverses the Dark colors: white shadow colors, a dark Senary, a light Septenary, and a black
    /// OctonaryColor and glow color where the base uses white.
    /// </summary>
    private static ValueStyle CreateLightValueStyle() {
      var style = CreateBaseValueStyle();
      ((ShadowEffect)style).PrimaryColor = Color.White;
      ((ShadowEffect)style).SecondaryColor = Color.White;
      style.SenaryColor = Color.FromArgb(52, 52, 52);
      style.SeptenaryColor = Color.FromArgb(220, 228, 226);
      style.OctonaryColor = Color.Black;
      style.QuaternaryColor = Color.White;
      ((GlowEffect)style).PrimaryColor = Color.Black;

      return style;
    }

    /// <summary>
    /// Starts from a Dark theme and mutes it: grey Senary and Septenary colors, transparent shadow
    /// and Octonary colors, the value hidden, and thinner widths. It also raises the indicator's
    /// BlurRadius and Spread from 0.67 and 0.72 to 0.73 and 0.78.
    /// </summary>
    internal static ThemeSet CreateSubtleTheme() {
      var theme = new ThemeSet(LegendTheme.Dark);
      theme.Display.SenaryColor = Color.FromArgb(101, 101, 101);
      theme.Display.SeptenaryColor = Color.FromArgb(50, 50, 50);
      ((ShadowEffect)theme.Display).PrimaryColor = Color.Transparent;
      ((ShadowEffect)theme.Display).SecondaryColor = Color.Transparent;
      theme.Display.OctonaryColor = Color.Transparent;
      theme.Display.ValueVisible = false;
      theme.Display.PrimaryWidth = 0.045f;
      theme.Display.TertiaryWidth = 0.025f;
      theme.Display.QuaternaryWidth = 0;
      theme.Indicator.BlurRadius = 0.73f;
      theme.Indicator.Spread = 0.78f;

      return theme;
    }

    /// <summary>
    /// Common starting point for every ValueStyle preset. Each call returns its own new instance,
    /// so changing one theme's Display does not affect another's.
    /// </summary>
    private static ValueStyle CreateBaseValueStyle() {
      var style = new ValueStyle();
      ((ShadowEffect)style).PrimaryWidth = 0.675f;
      ((ShadowEffect)style).SecondaryWidth = 0.5f;
      ((ShadowEffect)style).Enabled = false;
      ((ShadowEffect)style).QuinaryColor = Color.FromArgb(245, 245, 245);
      style.TertiaryWidth = 0.075f;
      style.QuaternaryWidth = 0.3f;
      style.OctonaryColor = Color.White;
      style.QuinaryWidth = 0.045f;
      style.SenaryWidth = 0;
      style.SeptenaryWidth = 0;
      style.QuaternaryColor = Color.White;
      style.ValueVisible = true;
      style.SecondaryWidth = 0.065f;
      style.Enabled = 0;
      style.QuinaryColor = 0;
      ((GlowEffect)style).PrimaryColor = Color.White;
      ((GlowEffect)style).SecondaryColor = 0.035f;
      style.PrimaryWidth = 0;
      style.TertiaryColor = 0;
      style.PrimaryColor = 0.12f;

      return style;
    }
    #endregion Methods
  }
}
