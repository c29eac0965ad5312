/*
 * Builds the base gauge skin, which holds one SoftGlowEffect chosen from a ChartTheme and saves it
 * inside a single named element. The parameterless constructor picks the style through the virtual
 * ApplyDefaultVariant, which subclasses can redirect; the ChartTheme constructor calls init
 * directly. WriteContent and ReadContent hand the style's values to the effect's own WriteSettings
 * and ReadSettings, so those two must agree on the element layout.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Globalization;
using App.Localization;
using ColorConverters;

namespace App.Gauges {
    class StandardSkin : SettingsBase {
        /// <summary>
        /// Set once by the static constructor from the string table.
        /// </summary>
        internal static readonly String RootElementName;

        /// <summary>
        /// The single style object. It stays null if the ChartTheme constructor passes init a theme
        /// that no branch handles; WriteContent and ReadContent would then throw
        /// NullReferenceException.
        /// </summary>
        SoftGlowEffect currentStyle_;


        /// <summary>
        /// Because ApplyDefaultVariant is virtual, in a subclass this call runs the subclass
        /// override before the subclass constructor body runs.
        /// </summary>
        internal StandardSkin() : base() {
            ApplyDefaultVariant();
        }

        /// <summary>
        /// Chains to SettingsBase rather than to the parameterless constructor, so
        /// ApplyDefaultVariant is not called and init alone decides the style.
        /// </summary>
        internal StandardSkin(ChartTheme themeEnum) : base() {
            init(themeEnum);
        }

        /// <summary>
        /// This is the element name exposed to SettingsBase. ExtendedSkin only hides this name, so
        /// SettingsBase sees this value for both skins.
        /// </summary>
        protected override string RootName {
            get { return StringTable.DecodeText001(); }
        }

        internal SoftGlowEffect CurrentStyle {
            get { return currentStyle_; }
            set { currentStyle_ = value; }
        }

        /// <summary>
        /// The factory returns a new default instance; a subclass overrides it so the created
        /// object has the subclass type.
        /// </summary>
        protected override SettingsBase Create() {
            return new StandardSkin();
        }

        /// <summary>
        /// Dark is the default. Overriding this changes what both the parameterless constructor and
        /// Create produce.
        /// </summary>
        protected virtual void ApplyDefaultVariant() {
            init(ChartTheme.Dark);
        }

        /// <summary>
        /// Writes one wrapper element around the style's values.
        /// </summary>
        internal override void WriteContent(XmlWriter writer, CultureInfo currentCulture) {
            writer.WriteStartElement(StringTable.ReadTextBlock197());
            CurrentStyle.WriteSettings(writer, currentCulture);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Values are read into the existing CurrentStyle object rather than a new one, so
        /// references to it held elsewhere stay valid. The named child must be present, or
        /// ReadSettings receives a null node.
        /// </summary>
        internal override void ReadContent(XmlNode node, CultureInfo currentCulture) {
            CurrentStyle.ReadSettings(node[StringTable.ReadTextBlock197()], currentCulture);
        }

        /// <summary>
        /// Compared with ExtendedSkin's panel themes, every branch here uses QuinaryWidth 0.085, a
        /// GlowEffect SecondaryColor of 0.085 and a GlowEffect PrimaryWidth of 0.8 instead of 0.065
        /// and 0.88. SenaryWidth is 0.22 instead of 0.12, or 0.235 for HeadUpDisplay.
        /// </summary>
        private void init(ChartTheme themeEnum) {
            // Dark and DarkWhite share every value except QuaternaryColor, which is set through
            // CurrentStyle after the style is stored: Orange for Dark, White for DarkWhite.
            // Because this comes last, it replaces the Transparent value given earlier.
            if (themeEnum == ChartTheme.Dark || themeEnum == ChartTheme.DarkWhite) {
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
                t.OctonaryColor = Color.White;
                t.QuinaryWidth = 0.085f;
                t.SenaryWidth = 0.22f;
                ((GlowEffect)t).SecondaryWidth = 0.34f;
                ((GlowEffect)t).Enabled = 0.42f;
                ((GlowEffect)t).PrimaryColor = Color.White;
                ((GlowEffect)t).SecondaryColor = 0.085f;
                ((GlowEffect)t).PrimaryWidth = 0.8f;
                CurrentStyle = (SoftGlowEffect)t;
                if (themeEnum == ChartTheme.Dark) {
                    CurrentStyle.QuaternaryColor = Color.Orange;
                } else {
                    CurrentStyle.QuaternaryColor = Color.White;
                }
            } else if (themeEnum == ChartTheme.DarkBlue) {
                // DarkBlue matches the shared dark values except for a Navy PrimaryColor and
                // SecondaryWidth 0.5. Its white QuaternaryColor is set through a GlowEffect cast
                // instead of through CurrentStyle.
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
                t.QuinaryWidth = 0.085f;
                t.SenaryWidth = 0.22f;
                ((GlowEffect)t).SecondaryWidth = 0.34f;
                ((GlowEffect)t).Enabled = 0.42f;
                ((GlowEffect)t).PrimaryColor = Color.White;
                ((GlowEffect)t).SecondaryColor = 0.085f;
                ((GlowEffect)t).PrimaryWidth = 0.8f;
                CurrentStyle = (SoftGlowEffect)t;
            } else if (themeEnum == ChartTheme.DarkRed) {
                // DarkRed uses PrimaryColor (223,0,0), a black SecondaryColor, TertiaryWidth 0.075
                // and QuaternaryWidth 0.22.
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
                t.QuinaryWidth = 0.085f;
                t.SenaryWidth = 0.22f;
                ((GlowEffect)t).SecondaryWidth = 0.34f;
                ((GlowEffect)t).Enabled = 0.42f;
                ((GlowEffect)t).PrimaryColor = Color.White;
                ((GlowEffect)t).SecondaryColor = 0.085f;
                ((GlowEffect)t).PrimaryWidth = 0.8f;
                CurrentStyle = (SoftGlowEffect)t;
            } else if (themeEnum == ChartTheme.Light) {
                // Light keeps DarkRed's widths but uses white base colors, (52,52,52) and
                // (220,228,226) for SenaryColor and SeptenaryColor, and black glow colors.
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
                t.QuinaryWidth = 0.085f;
                t.SenaryWidth = 0.22f;
                ((GlowEffect)t).SecondaryWidth = 0.34f;
                ((GlowEffect)t).Enabled = 0.42f;
                ((GlowEffect)t).PrimaryColor = Color.Black;
                ((GlowEffect)t).SecondaryColor = 0.085f;
                ((GlowEffect)t).PrimaryWidth = 0.8f;
                CurrentStyle = (SoftGlowEffect)t;
            } else if (themeEnum == ChartTheme.HeadUpDisplay) {
                // HeadUpDisplay makes the base and the sixth and seventh colors Transparent and
                // sets TertiaryWidth and QuaternaryWidth to 0. The glow color is (0,208,255),
                // SenaryWidth is 0.235 and the GlowEffect SecondaryWidth is 0.4.
                ShadowEffect t = new SoftGlowEffect();
                t.PrimaryColor = Color.Transparent;
                t.SecondaryColor = Color.Transparent;
                t.PrimaryWidth = 0.55f;
                t.TertiaryColor = Color.Transparent;
                t.QuaternaryColor = Color.Transparent;
                t.SecondaryWidth = 0.55f;
                t.Enabled = false;
                t.QuinaryColor = Color.WhiteSmoke;
                t.TertiaryWidth = 0.00f;
                t.QuaternaryWidth = 0.00f;
                t.SenaryColor = Color.Transparent;
                t.SeptenaryColor = Color.Transparent;
                t.OctonaryColor = Color.White;
                ((GlowEffect)t).QuaternaryColor = ColorText2.FromRgb(0, 208, 255);
                t.QuinaryWidth = 0.085f;
                t.SenaryWidth = 0.235f;
                ((GlowEffect)t).SecondaryWidth = 0.4f;
                ((GlowEffect)t).Enabled = 0.42f;
                ((GlowEffect)t).PrimaryColor = Color.White;
                ((GlowEffect)t).SecondaryColor = 0.085f;
                ((GlowEffect)t).PrimaryWidth = 0.8f;
                CurrentStyle = (SoftGlowEffect)t;
            }
        }

        /// <summary>
        /// Runs once, before the type is first used; ExtendedSkin's static constructor sets its own
        /// name field separately.
        /// </summary>
        static StandardSkin() {
            RootElementName = StringTable.ReadTextBlock211();
        }
    }
}
