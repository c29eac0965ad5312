/*
 * Holds one AlternateStyle plus an on/off flag and saves and loads both as XML through the
 * SettingsBase overrides. Each constructor ends in ApplyVariant, which sets Enabled to true and
 * builds a new style preset for the given FrameStyle. The parameterless constructor and Create
 * both use the Dark preset. WriteContent writes the style element and then the flag element.
 * ReadContent loads into the existing Style object, so a style must already be in place before
 * reading.
 */
using App.Localization;
using System.Drawing;
using System.Xml;
using System.Globalization;

namespace App.Gauges {
  internal class SkinSection : SettingsBase {
    #region Fields
    private AlternateStyle style;
    private bool enabled;
    /// <summary>
    /// Read once when the type is initialized and shared by all instances.
    /// </summary>
    internal static readonly string SectionName = StringTable.ReadTextBlock199();
    #endregion Fields
    #region Constructors
    internal SkinSection() {
      InitializeDefault();
    }

    /// <summary>
    /// Only the four variants handled in ApplyVariant assign Style, and both XML methods
    /// dereference Style, so pass one of those four.
    /// </summary>
    internal SkinSection(FrameStyle variant) {
      ApplyVariant(variant);
    }
    #endregion Constructors
    #region Properties
    /// <summary>
    /// Gives the same root name as ThemeSet.
    /// </summary>
    protected override string RootName {
      get { return StringTable.DecodeText001(); }
    }

    internal AlternateStyle Style {
      get {
        return style;
      }
      set {
        style = value;
      }
    }

    internal bool Enabled {
      get {
        return enabled;
      }
      set {
        enabled = value;
      }
    }
    #endregion Properties
    #region Methods
    /// <summary>
    /// Returns a Dark-preset instance, the same as the parameterless constructor.
    /// </summary>
    protected override SettingsBase Create() {
      return new SkinSection();
    }

    protected void InitializeDefault() {
      ApplyVariant(FrameStyle.Dark);
    }

    /// <summary>
    /// Each branch builds a new AlternateStyle instead of editing the current one, so a style
    /// handed out earlier is not changed by a later call. A variant that matches no branch still
    /// sets Enabled but keeps the previous Style.
    /// </summary>
    private void ApplyVariant(FrameStyle variant) {
      Enabled = true;

      if (variant == FrameStyle.Dark) {
        var sectionStyle = new AlternateStyle();
        ((ShadowEffect)sectionStyle).PrimaryColor = Color.FromArgb(41, 41, 41);
        sectionStyle.SecondaryColor = Color.FromArgb(25, 25, 25);
        sectionStyle.PrimaryWidth = 0.5f;
        sectionStyle.TertiaryColor = Color.Transparent;
        sectionStyle.QuaternaryColor = Color.Transparent;
        sectionStyle.SecondaryWidth = 0.5f;
        sectionStyle.Enabled = false;
        sectionStyle.QuinaryColor = Color.WhiteSmoke;
        sectionStyle.TertiaryWidth = 0.075f;
        sectionStyle.QuaternaryWidth = 0.22f;
        sectionStyle.SenaryColor = Color.FromArgb(240, 245, 240);
        sectionStyle.SeptenaryColor = Color.FromArgb(96, 97, 96);
        sectionStyle.OctonaryColor = Color.White;
        sectionStyle.QuinaryWidth = 0.08f;
        sectionStyle.SenaryWidth = 0.5f;
        sectionStyle.PrimaryColor = Color.Green;

        Style = sectionStyle;
      } else if (variant == FrameStyle.DarkRed) {
        // Same values as Dark except the first two colors, which become a strong red and a
        // near-black red.
        var sectionStyle = new AlternateStyle();
        ((ShadowEffect)sectionStyle).PrimaryColor = Color.FromArgb(223, 0, 0);
        sectionStyle.SecondaryColor = Color.FromArgb(10, 0, 0);
        sectionStyle.PrimaryWidth = 0.5f;
        sectionStyle.TertiaryColor = Color.Transparent;
        sectionStyle.QuaternaryColor = Color.Transparent;
        sectionStyle.SecondaryWidth = 0.5f;
        sectionStyle.Enabled = false;
        sectionStyle.QuinaryColor = Color.WhiteSmoke;
        sectionStyle.TertiaryWidth = 0.075f;
        sectionStyle.QuaternaryWidth = 0.22f;
        sectionStyle.SenaryColor = Color.FromArgb(240, 245, 240);
        sectionStyle.SeptenaryColor = Color.FromArgb(96, 97, 96);
        sectionStyle.OctonaryColor = Color.White;
        sectionStyle.QuinaryWidth = 0.08f;
        sectionStyle.SenaryWidth = 0.5f;
        sectionStyle.PrimaryColor = Color.Green;

        Style = sectionStyle;
      } else if (variant == FrameStyle.Bevel) {
        // Bevel is the only preset that turns the style's Enabled on. It also widens TertiaryWidth
        // to 0.081 and QuaternaryWidth to 0.785, and swaps the Senary and Septenary colors used by
        // Dark.
        var sectionStyle = new AlternateStyle();
        ((ShadowEffect)sectionStyle).PrimaryColor = Color.FromArgb(51, 51, 51);
        sectionStyle.SecondaryColor = Color.FromArgb(25, 25, 25);
        sectionStyle.PrimaryWidth = 0.5f;
        sectionStyle.TertiaryColor = Color.Transparent;
        sectionStyle.QuaternaryColor = Color.Transparent;
        sectionStyle.SecondaryWidth = 0.5f;
        sectionStyle.Enabled = true;
        sectionStyle.QuinaryColor = Color.WhiteSmoke;
        sectionStyle.TertiaryWidth = 0.081f;
        sectionStyle.QuaternaryWidth = 0.785f;
        sectionStyle.SenaryColor = Color.FromArgb(96, 97, 96);
        sectionStyle.SeptenaryColor = Color.FromArgb(240, 245, 240);
        sectionStyle.OctonaryColor = Color.White;
        sectionStyle.QuinaryWidth = 0.08f;
        sectionStyle.SenaryWidth = 0.5f;
        sectionStyle.PrimaryColor = Color.Green;

        Style = sectionStyle;
      } else if (variant == FrameStyle.Light) {
        // Light inverts the palette: white for the first two colors, a dark Senary, a light
        // Septenary and Black for OctonaryColor.
        var sectionStyle = new AlternateStyle();
        ((ShadowEffect)sectionStyle).PrimaryColor = Color.White;
        sectionStyle.SecondaryColor = Color.White;
        sectionStyle.PrimaryWidth = 0.5f;
        sectionStyle.TertiaryColor = Color.Transparent;
        sectionStyle.QuaternaryColor = Color.Transparent;
        sectionStyle.SecondaryWidth = 0.5f;
        sectionStyle.Enabled = false;
        sectionStyle.QuinaryColor = Color.WhiteSmoke;
        sectionStyle.TertiaryWidth = 0.075f;
        sectionStyle.QuaternaryWidth = 0.22f;
        sectionStyle.SenaryColor = Color.FromArgb(52, 52, 52);
        sectionStyle.SeptenaryColor = Color.FromArgb(220, 228, 226);
        sectionStyle.OctonaryColor = Color.Black;
        sectionStyle.QuinaryWidth = 0.08f;
        sectionStyle.SenaryWidth = 0.5f;
        sectionStyle.PrimaryColor = Color.Green;

        Style = sectionStyle;
      }
    }

    /// <summary>
    /// Writes two child elements in this order: the style's own settings nested in the first, then
    /// the flag as text. bool.ToString ignores the culture and always yields "True" or "False",
    /// which bool.Parse in ReadContent accepts.
    /// </summary>
    internal override void WriteContent(XmlWriter writer, CultureInfo culture) {
      writer.WriteStartElement(StringTable.ReadTextBlock197());
      Style.WriteSettings(writer, culture);
      writer.WriteEndElement();

      writer.WriteStartElement(StringTable.ReadTextBlock200());
      writer.WriteString(Enabled.ToString(culture));
      writer.WriteEndElement();
    }

    /// <summary>
    /// The XmlNode indexer returns the first child element with the given name, or null when there
    /// is none. A missing flag element keeps the current Enabled value, which is true after
    /// ApplyVariant. Any text other than true or false, in any letter case, makes bool.Parse throw
    /// FormatException.
    /// </summary>
    internal override void ReadContent(XmlNode node, CultureInfo culture) {
      Style.ReadSettings(node[StringTable.ReadTextBlock197()], culture);

      if (node[StringTable.ReadTextBlock200()] != null) {
        Enabled = bool.Parse(node[StringTable.ReadTextBlock200()].InnerText);
      }
    }
    #endregion Methods
  }
}
