/*
 * Builds a gauge skin that adds a set of shadow values to the standard glow style, and defines the
 * holder for those values and a style variant with its own inner background color. ExtendedSkin
 * fills the inherited CurrentStyle with a SoftGlowEffect and RootName with a ShadowSettings,
 * choosing both from a PanelTheme. To save, it lets StandardSkin write its style element, then
 * writes a sibling element that ShadowSettings fills with eight culture-formatted child values;
 * loading reads both back by element name. AlternateStyle adds one optional color element to the
 * ShadowEffect serialization.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Globalization;
using App.Localization;
using ColorConverters;

namespace App.Gauges {
    /// <summary>
    /// The StandardSkin constructor calls the virtual ApplyDefaultVariant, which dispatches to this
    /// class's override. So init(PanelTheme.Dark) has already run before either ExtendedSkin
    /// constructor body starts, and StandardSkin's private ChartTheme init is never reached from
    /// these constructors.
    /// </summary>
    class ExtendedSkin : StandardSkin {
        /// <summary>
        /// Set once by the static constructor from the string table, before the type is first used.
        /// </summary>
        internal static readonly String ExtendedElementName;

        /// <summary>
        /// Backing field for the RootName property declared with new. It is null until init runs,
        /// and every init call replaces it with a fresh ShadowSettings instead of changing the old
        /// one.
        /// </summary>
        ShadowSettings shadow_;


        /// <summary>
        /// init(PanelTheme.Dark) runs twice here: once through the base constructor's virtual call
        /// and once in this body. The second call swaps in new style and shadow objects with the
        /// same values.
        /// </summary>
        internal ExtendedSkin() : base() {
            ApplyDefaultVariant();
        }

        /// <summary>
        /// The base constructor has already applied the Dark variant. init(t) overwrites it, so any
        /// theme that init handles fully decides the result.
        /// </summary>
        internal ExtendedSkin(PanelTheme t) : base() {
            init(t);
        }

        /// <summary>
        /// This hides the inherited string RootName rather than overriding it. Inside this class
        /// RootName means the shadow settings, while code that uses the virtual string property
        /// through a SettingsBase reference still gets StandardSkin's value.
        /// </summary>
        internal new ShadowSettings RootName {
            get { return shadow_; }
            set { shadow_ = value; }
        }

        /// <summary>
        /// Overridden so the factory yields an ExtendedSkin set to the Dark panel variant instead
        /// of a plain StandardSkin.
        /// </summary>
        protected override SettingsBase Create() {
            return new ExtendedSkin();
        }

        /// <summary>
        /// Called from the StandardSkin constructor, so it runs before any ExtendedSkin constructor
        /// body and must not rely on anything those bodies set.
        /// </summary>
        protected override void ApplyDefaultVariant() {
            init(PanelTheme.Dark);
        }


        /// <summary>
        /// Output order is the base style element first, then a sibling element that wraps the
        /// eight shadow values.
        /// </summary>
        internal override void WriteContent(XmlWriter writer, CultureInfo currentCulture) {
            base.WriteContent(writer, currentCulture);
            writer.WriteStartElement(StringTable.ReadTextBlock196());
            RootName.WriteSettings(writer, currentCulture);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Elements are looked up by name, so sibling order in the input does not matter. If the
        /// shadow element is missing, the indexer returns null and ReadSettings throws a
        /// NullReferenceException, after the base style values have already been loaded.
        /// </summary>
        internal override void ReadContent(XmlNode node, CultureInfo currentCulture) {
            base.ReadContent(node, currentCulture);
            RootName.ReadSettings(node[StringTable.ReadTextBlock196()], currentCulture);
        }

        /// <summary>
        /// A PanelTheme value that matches no branch still gets the new ShadowSettings, whose three
        /// colors stay Color.Empty. CurrentStyle keeps whatever it held before, which is the Dark
        /// style when this call comes from a constructor.
        /// </summary>
        private void init(PanelTheme T) {
            // Every theme shares this shadow geometry (Offset 0.01, Blur 0.005, Spread 0.005,
            // Steps 9, Opacity 0.065). Only the glow style and the three shadow colors differ
            // between branches.
            RootName = new ShadowSettings() { Offset = 0.01f, Blur = 0.005f, Spread = 0.005f, Steps = 9, Opacity = 0.065f };
            if (T == PanelTheme.Dark) {
                ShadowEffect t = new SoftGlowEffect();
                t.PrimaryColor = ColorText2.FromRgb(51, 51, 51);
                t.SecondaryColor = ColorText2.FromRgb(25, 25, 25);
                t.PrimaryWidth = 0.55f;
                t.TertiaryColor = Color.Transparent;
                t.QuaternaryColor = Color.Transparent;
                t.SecondaryWidth = 0.55f;
                t.Enabled = false;
                t.QuinaryColor = Color.WhiteSmoke;
                t.TertiaryWidth = 0.07f;
                t.QuaternaryWidth = 0.4f;
                t.SenaryColor = ColorText2.FromRgb(240, 245, 240);
                t.SeptenaryColor = ColorText2.FromRgb(96, 97, 96);
                // From here each branch mixes assignments made through the ShadowEffect variable
                // with assignments made through GlowEffect casts. These reach distinct members:
                // Enabled takes false through one type and 0.42f through the other.
                t.OctonaryColor = Color.White;
                ((GlowEffect)t).QuaternaryColor = Color.White;
                t.QuinaryWidth = 0.065f;
                t.SenaryWidth = 0.12f;
                ((GlowEffect)t).SecondaryWidth = 0.34f;
                ((GlowEffect)t).Enabled = 0.42f;
                ((GlowEffect)t).PrimaryColor = Color.White;
                ((GlowEffect)t).SecondaryColor = 0.065f;
                ((GlowEffect)t).PrimaryWidth = 0.88f;
                // This cast always succeeds because t was created as a SoftGlowEffect.
                // CurrentStyle is the slot StandardSkin writes and reads.
                CurrentStyle = (SoftGlowEffect)t;
                // Dark shares its three shadow colors with Frameless: green (0,255,0), White and
                // (64,64,64).
                RootName.ShadowColor = ColorText2.FromRgb(0, 255, 0);
                RootName.HighlightColor = Color.White;
                RootName.TextColor = ColorText2.FromRgb(64, 64, 64);
            } else if (T == PanelTheme.DarkBlue) {
                // DarkBlue differs from Dark only in PrimaryColor (Navy instead of 51,51,51),
                // SecondaryWidth (0.5 instead of 0.55), and white/white/silver shadow colors.
                ShadowEffect t = new SoftGlowEffect();
                t.PrimaryColor = Color.Navy;
                t.SecondaryColor = ColorText2.FromRgb(25, 25, 25);
                t.PrimaryWidth = 0.55f;
                t.TertiaryColor = Color.Transparent;
                t.QuaternaryColor = Color.Transparent;
                t.SecondaryWidth = 0.5f;
                t.Enabled = false;
                t.QuinaryColor = Color.WhiteSmoke;
                t.TertiaryWidth = 0.07f;
                t.QuaternaryWidth = 0.4f;
                t.SenaryColor = ColorText2.FromRgb(240, 245, 240);
                t.SeptenaryColor = ColorText2.FromRgb(96, 97, 96);
                t.OctonaryColor = Color.White;
                ((GlowEffect)t).QuaternaryColor = Color.White;
                t.QuinaryWidth = 0.065f;
                t.SenaryWidth = 0.12f;
                ((GlowEffect)t).SecondaryWidth = 0.34f;
                ((GlowEffect)t).Enabled = 0.42f;
                ((GlowEffect)t).PrimaryColor = Color.White;
                ((GlowEffect)t).SecondaryColor = 0.065f;
                ((GlowEffect)t).PrimaryWidth = 0.88f;
                CurrentStyle = (SoftGlowEffect)t;
                RootName.ShadowColor = Color.White;
                RootName.HighlightColor = Color.White;
                RootName.TextColor = Color.Silver;
            } else if (T == PanelTheme.DarkRed) {
                // DarkRed differs from Dark in PrimaryColor (223,0,0), a black SecondaryColor,
                // TertiaryWidth 0.075 and QuaternaryWidth 0.22.
                ShadowEffect t = new SoftGlowEffect();
                t.PrimaryColor = ColorText2.FromRgb(223, 0, 0);
                t.SecondaryColor = Color.Black;
                t.PrimaryWidth = 0.55f;
                t.TertiaryColor = Color.Transparent;
                t.QuaternaryColor = Color.Transparent;
                t.SecondaryWidth = 0.55f;
                t.Enabled = false;
                t.QuinaryColor = Color.WhiteSmoke;
                t.TertiaryWidth = 0.075f;
                t.QuaternaryWidth = 0.22f;
                t.SenaryColor = ColorText2.FromRgb(240, 245, 240);
                t.SeptenaryColor = ColorText2.FromRgb(96, 97, 96);
                t.OctonaryColor = Color.White;
                ((GlowEffect)t).QuaternaryColor = Color.White;
                t.QuinaryWidth = 0.065f;
                t.SenaryWidth = 0.12f;
                ((GlowEffect)t).SecondaryWidth = 0.34f;
                ((GlowEffect)t).Enabled = 0.42f;
                ((GlowEffect)t).PrimaryColor = Color.White;
                ((GlowEffect)t).SecondaryColor = 0.065f;
                ((GlowEffect)t).PrimaryWidth = 0.88f;
                CurrentStyle = (SoftGlowEffect)t;
                RootName.ShadowColor = Color.White;
                RootName.HighlightColor = Color.White;
                RootName.TextColor = Color.WhiteSmoke;
            } else if (T == PanelTheme.Light) {
                // Light keeps DarkRed's widths (0.075 and 0.22) but reverses the palette.
                // SenaryColor is (52,52,52), SeptenaryColor is (220,228,226), and OctonaryColor
                // and the GlowEffect colors are Black.
                ShadowEffect t = new SoftGlowEffect();
                t.PrimaryColor = Color.White;
                t.SecondaryColor = Color.White;
                t.PrimaryWidth = 0.55f;
                t.TertiaryColor = Color.Transparent;
                t.QuaternaryColor = Color.Transparent;
                t.SecondaryWidth = 0.55f;
                t.Enabled = false;
                t.QuinaryColor = Color.WhiteSmoke;
                t.TertiaryWidth = 0.075f;
                t.QuaternaryWidth = 0.22f;
                t.SenaryColor = ColorText2.FromRgb(52, 52, 52);
                t.SeptenaryColor = ColorText2.FromRgb(220, 228, 226);
                t.OctonaryColor = Color.Black;
                ((GlowEffect)t).QuaternaryColor = Color.Black;
                t.QuinaryWidth = 0.065f;
                t.SenaryWidth = 0.12f;
                ((GlowEffect)t).SecondaryWidth = 0.34f;
                ((GlowEffect)t).Enabled = 0.42f;
                ((GlowEffect)t).PrimaryColor = Color.Black;
                ((GlowEffect)t).SecondaryColor = 0.065f;
                ((GlowEffect)t).PrimaryWidth = 0.88f;
                CurrentStyle = (SoftGlowEffect)t;
                RootName.ShadowColor = Color.Blue;
                RootName.HighlightColor = ColorText2.FromRgb(64, 64, 64);
                RootName.TextColor = Color.Silver;
            } else if (T == PanelTheme.Frameless) {
                // Frameless makes PrimaryColor, SecondaryColor, SenaryColor and SeptenaryColor
                // Transparent and sets TertiaryWidth and QuaternaryWidth to 0. It uses (0,208,255)
                // as the GlowEffect QuaternaryColor and 0.4 as its SecondaryWidth.
                ShadowEffect t = new SoftGlowEffect();
                t.PrimaryColor = Color.Transparent;
                t.SecondaryColor = Color.Transparent;
                t.PrimaryWidth = 0.55f;
                t.TertiaryColor = Color.Transparent;
                t.QuaternaryColor = Color.Transparent;
                t.SecondaryWidth = 0.55f;
                t.Enabled = false;
                t.QuinaryColor = Color.WhiteSmoke;
                t.TertiaryWidth = 0f;
                t.QuaternaryWidth = 0f;
                t.SenaryColor = Color.Transparent;
                t.SeptenaryColor = Color.Transparent;
                t.OctonaryColor = Color.White;
                ((GlowEffect)t).QuaternaryColor = ColorText2.FromRgb(0, 208, 255);
                t.QuinaryWidth = 0.065f;
                t.SenaryWidth = 0.12f;
                ((GlowEffect)t).SecondaryWidth = 0.4f;
                ((GlowEffect)t).Enabled = 0.42f;
                ((GlowEffect)t).PrimaryColor = Color.White;
                ((GlowEffect)t).SecondaryColor = 0.065f;
                ((GlowEffect)t).PrimaryWidth = 0.88f;
                CurrentStyle = (SoftGlowEffect)t;
                RootName.ShadowColor = ColorText2.FromRgb(0, 255, 0);
                RootName.HighlightColor = Color.White;
                RootName.TextColor = ColorText2.FromRgb(64, 64, 64);
            }
        }

        /// <summary>
        /// Runs once, before the first instance is created or a static member is accessed.
        /// </summary>
        static ExtendedSkin() {
            ExtendedElementName = StringTable.ReadTextBlock210();
        }
    }

    /// <summary>
    /// A plain holder of eight values with no checks. Numbers default to 0 and colors to
    /// Color.Empty until set.
    /// </summary>
    class ShadowSettings {

        private float offset_;
        private Color shadowColor_;
        private float blur_;
        private float opacity_;
        private int steps_;
        private Color highlightColor_;
        private float spread_;
        private Color textColor_;

        internal float Offset {
            get { return offset_; }
            set { offset_ = value; }
        }

        internal Color ShadowColor {
            get { return shadowColor_; }
            set { shadowColor_ = value; }
        }

        internal float Blur {
            get { return blur_; }
            set { blur_ = value; }
        }

        internal float Opacity {
            get { return opacity_; }
            set { opacity_ = value; }
        }

        internal int Steps {
            get { return steps_; }
            set { steps_ = value; }
        }

        internal Color HighlightColor {
            get { return highlightColor_; }
            set { highlightColor_ = value; }
        }

        internal float Spread {
            get { return spread_; }
            set { spread_ = value; }
        }

        internal Color TextColor {
            get { return textColor_; }
            set { textColor_ = value; }
        }

        /// <summary>
        /// Writes eight child elements into whatever element the caller has open, in a fixed order:
        /// Offset, Blur, Spread, Steps, Opacity, then the three colors. Numbers use currentCulture,
        /// so under a comma-decimal culture Offset 0.01 is written as "0,01" and must be read back
        /// with a culture that uses the same separator.
        /// </summary>
        internal void WriteSettings(XmlWriter writer, CultureInfo currentCulture) {
            writer.WriteStartElement(StringTable.ReadTextBlock202());
            writer.WriteString(Offset.ToString(currentCulture));
            writer.WriteEndElement();
            writer.WriteStartElement(StringTable.ReadTextBlock203());
            writer.WriteString(Blur.ToString(currentCulture));
            writer.WriteEndElement();
            writer.WriteStartElement(StringTable.ReadTextBlock204());
            writer.WriteString(Spread.ToString(currentCulture));
            writer.WriteEndElement();
            writer.WriteStartElement(StringTable.ReadTextBlock205());
            writer.WriteString(Steps.ToString(currentCulture));
            writer.WriteEndElement();
            writer.WriteStartElement(StringTable.ReadTextBlock206());
            writer.WriteString(Opacity.ToString(currentCulture));
            writer.WriteEndElement();
            writer.WriteStartElement(StringTable.ReadTextBlock207());
            writer.WriteString(ColorText2.Convert(ShadowColor, currentCulture));
            writer.WriteEndElement();
            writer.WriteStartElement(StringTable.ReadTextBlock208());
            writer.WriteString(ColorText2.Convert(HighlightColor, currentCulture));
            writer.WriteEndElement();
            writer.WriteStartElement(StringTable.ReadTextBlock209());
            writer.WriteString(ColorText2.Convert(TextColor, currentCulture));
            writer.WriteEndElement();
        }

        /// <summary>
        /// Each child is found by name, so their order is free, but all eight are required. A
        /// missing one gives a null node and a NullReferenceException, and unparsable text throws
        /// FormatException; properties assigned before the failure keep their new values.
        /// </summary>
        internal void ReadSettings(XmlNode node, CultureInfo currentCulture) {
            Offset = float.Parse(node[StringTable.ReadTextBlock202()].InnerText, currentCulture);
            Blur = float.Parse(node[StringTable.ReadTextBlock203()].InnerText, currentCulture);
            Spread = float.Parse(node[StringTable.ReadTextBlock204()].InnerText, currentCulture);
            Steps = int.Parse(node[StringTable.ReadTextBlock205()].InnerText, currentCulture);
            Opacity = float.Parse(node[StringTable.ReadTextBlock206()].InnerText, currentCulture);
            ShadowColor = ColorText2.Convert(node[StringTable.ReadTextBlock207()].InnerText, currentCulture);
            HighlightColor = ColorText2.Convert(node[StringTable.ReadTextBlock208()].InnerText, currentCulture);
            TextColor = ColorText2.Convert(node[StringTable.ReadTextBlock209()].InnerText, currentCulture);
        }
    }

    /// <summary>
    /// Gives the inherited PrimaryColor name its own storage and exposes it through the interface
    /// property. It is serialized as one extra element after the base settings.
    /// </summary>
    class AlternateStyle : ShadowEffect, IAlternateInnerColorStyle {
        private Color primaryColor_;

        /// <summary>
        /// Because this uses new, assignments made through a ShadowEffect-typed reference reach the
        /// base member, not this field.
        /// </summary>
        internal new Color PrimaryColor {
            get { return primaryColor_; }
            set { primaryColor_ = value; }
        }

        /// <summary>
        /// Maps the interface member onto the hidden PrimaryColor, so both names read and write the
        /// same field.
        /// </summary>
        public Color AlternateInnerBackgroundColor {
            get {
                return PrimaryColor;
            }
            set {
                PrimaryColor = value;
            }
        }

        /// <summary>
        /// Writes the base content first, then the extra color element.
        /// </summary>
        internal override void WriteSettings(XmlWriter writer, CultureInfo currentCulture) {
            base.WriteSettings(writer, currentCulture);
            writer.WriteStartElement(StringTable.ReadTextBlock201());
            writer.WriteString(ColorText2.Convert(PrimaryColor, currentCulture));
            writer.WriteEndElement();
        }

        /// <summary>
        /// Unlike ShadowSettings.ReadSettings, the extra element here is optional. When it is
        /// absent, PrimaryColor keeps its current value instead of throwing.
        /// </summary>
        internal override void ReadSettings(XmlNode node, CultureInfo currentCulture) {
            base.ReadSettings(node, currentCulture);
            XmlElement e = node[StringTable.ReadTextBlock201()];
            if (e != null) {
                PrimaryColor = ColorText2.Convert(e.InnerText, currentCulture);
            }
        }
    }
}
