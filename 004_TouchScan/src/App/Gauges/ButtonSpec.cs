/*
 * Defines serializable style settings for a button and a check button. Each spec holds a borders
 * theme, a face, a gradient, a label and an Enabled flag, and the check button adds a shadow.
 * Constructors fill these parts from named presets built in ApplyPreset. The parameterless
 * constructor goes through the virtual LoadDefaults, so a CheckButtonSpec gets its own preset and
 * never the button's. WriteContent emits one child element per part, and ReadContent finds those
 * elements by name and loads them into the objects already held, so a spec must be built before it
 * is read.
 */
namespace App.Gauges
{
	using System.Drawing;

	using System.Xml;

	/// <summary>
	/// Four style parts plus a bool flag, filled from ChartType presets and written and read as
	/// named child elements under the root element.
	/// </summary>
	internal class ButtonSpec : SettingsBase
    {
        /// <summary>
        /// Assigned once by the static constructor from the string table, before any member of the
        /// type is first used.
        /// </summary>
        internal static readonly string DefaultSpecName;

        /// <summary>
        /// Header, body, border and background styles. WriteContent and ReadContent skip this part
        /// while it is null.
        /// </summary>
        private ThemeSettings borders;

        /// <summary>
        /// Face part. It is skipped on write and read while null, like borders.
        /// </summary>
        private GradientEffect face;

        /// <summary>
        /// Unlike the other parts, this is written and read without a null check, so it must be set
        /// before either call.
        /// </summary>
        private BevelEffect gradient;

        /// <summary>
        /// Only ButtonSpec presets assign this. CheckButtonSpec presets never do, so a check button
        /// keeps it null unless it is assigned.
        /// </summary>
        private GradientSettings label;

        /// <summary>
        /// Starts false, and no preset assigns it. It changes only through the setter or
        /// ReadContent.
        /// </summary>
        private bool enabled;
        /// <summary>
        /// Calls the virtual LoadDefaults, so a derived override runs here, before the derived
        /// constructor body. For a plain ButtonSpec the result is the Dark preset.
        /// </summary>
        internal ButtonSpec()
        {
            this.LoadDefaults();
        }

        /// <summary>
        /// Applies the preset directly and does not run LoadDefaults. A ChartType that matches no
        /// branch of ApplyPreset leaves every part null, and Gradient must then be set before
        /// WriteContent or ReadContent is called.
        /// </summary>
        internal ButtonSpec(ChartType type)
        {
            this.ApplyPreset(type);
        }

        /// <summary>
        /// Root element name, read from the string table. CheckButtonSpec declares its own RootName
        /// with new and does not override this one, so virtual calls still return this string.
        /// </summary>
        protected override string RootName
        {
            get
            {
                return (string)global::App.Localization.StringTable.DecodeText001();
            }
        }

        internal ThemeSettings Borders
        {
            get
            {
                return this.borders;
            }
            set
            {
                this.borders = value;
            }
        }

        /// <summary>
        /// Face part. Presets set it through both its own members and the LabelStyle members it
        /// hides.
        /// </summary>
        internal GradientEffect Face
        {
            get
            {
                return this.face;
            }
            set
            {
                this.face = value;
            }
        }

        /// <summary>
        /// Bevel settings. DarkRedFill edits the object held here in place after building DarkFill.
        /// </summary>
        internal BevelEffect Gradient
        {
            get
            {
                return this.gradient;
            }
            set
            {
                this.gradient = value;
            }
        }

        /// <summary>
        /// Assigned only by ButtonSpec presets. DarkRedFill changes the instance that DarkFill
        /// created.
        /// </summary>
        internal GradientSettings Label
        {
            get
            {
                return this.label;
            }
            set
            {
                this.label = value;
            }
        }

        /// <summary>
        /// Written as the text from bool.ToString, "True" or "False", which bool.Parse in
        /// ReadContent accepts back.
        /// </summary>
        internal bool Enabled
        {
            get
            {
                return this.enabled;
            }
            set
            {
                this.enabled = value;
            }
        }

        /// <summary>
        /// Returns a new instance from the parameterless constructor, so it carries the Dark preset
        /// and not this object's current values.
        /// </summary>
        protected override SettingsBase Create()
        {
            return new ButtonSpec();
        }

        /// <summary>
        /// Virtual so that CheckButtonSpec can substitute its own default. Because the
        /// parameterless constructor calls it, an override runs before the derived constructor
        /// body.
        /// </summary>
        protected virtual void LoadDefaults()
        {
            this.ApplyPreset(ChartType.Dark);
        }

        /// <summary>
        /// Writes the parts in the order borders, face, gradient, label, then enabled. Each part
        /// sits inside its own wrapper element and writes its own XML. Null borders, face and label
        /// are left out entirely, while the gradient and Enabled elements are always written. The
        /// culture is passed to every part.
        /// </summary>
        internal override void WriteContent(XmlWriter writer, global::System.Globalization.CultureInfo culture)
        {
            if (this.Borders != null)
            {
                // Element names come from the string table, and ReadContent looks up the same
                // entries, so each write/read pair must use the same entry.
                writer.WriteStartElement((string)global::App.Localization.StringTable.ReadTextBlock196());
                this.Borders.WriteXml(writer, culture);
                writer.WriteEndElement();
            }

            if (this.Face != null)
            {
                writer.WriteStartElement((string)global::App.Localization.StringTable.ReadTextBlock215());
                this.Face.WriteXml(writer, culture);
                writer.WriteEndElement();
            }

            // Written without a null check, so a spec whose Gradient is null cannot be written.
            writer.WriteStartElement((string)global::App.Localization.StringTable.ReadTextBlock197());
            this.Gradient.WriteSettings(writer, culture);
            writer.WriteEndElement();
            if (this.Label != null)
            {
                writer.WriteStartElement((string)global::App.Localization.StringTable.ReadTextBlock198());
                this.Label.WriteXml(writer, culture);
                writer.WriteEndElement();
            }

            // bool.ToString returns "True" or "False" whatever culture is passed in.
            writer.WriteStartElement((string)global::App.Localization.StringTable.ReadTextBlock200());
            writer.WriteString(this.Enabled.ToString(culture));
            writer.WriteEndElement();
        }

        /// <summary>
        /// Loads XML into the parts already held and creates no new ones, so it relies on a
        /// constructor or preset having set them. A null part is skipped and stays null. Child
        /// elements are found by name, so their order in the input does not matter. Each present
        /// part's ReadXml receives the looked-up element as is, which is null when the element is
        /// absent.
        /// </summary>
        internal override void ReadContent(XmlNode node, global::System.Globalization.CultureInfo culture)
        {
            // Checks the field, where WriteContent checks the property; both hold the same
            // reference.
            if ((object)this.borders != null)
            {
                this.Borders.ReadXml(node[(string)global::App.Localization.StringTable.ReadTextBlock196()], culture);
            }

            if ((object)this.face != null)
            {
                this.Face.ReadXml(node[(string)global::App.Localization.StringTable.ReadTextBlock215()], culture);
            }

            // Read unconditionally, so Gradient must be non-null here, as in WriteContent.
            this.Gradient.ReadSettings(node[(string)global::App.Localization.StringTable.ReadTextBlock197()], culture);
            if ((object)this.label != null)
            {
                this.Label.ReadXml(node[(string)global::App.Localization.StringTable.ReadTextBlock198()], culture);
            }

            // Changes Enabled only when its element exists; a missing element keeps the current
            // value. bool.Parse accepts "True" or "False" in any letter case, with surrounding
            // whitespace, and throws FormatException on other text such as "1".
            if (node[(string)global::App.Localization.StringTable.ReadTextBlock200()] != null)
            {
                this.Enabled = bool.Parse(node[(string)global::App.Localization.StringTable.ReadTextBlock200()].InnerText);
            }
        }

        /// <summary>
        /// Replaces borders, face, gradient and label with newly built objects for the chosen type.
        /// Dark, DarkFill, Plain and Light each build all four from scratch, while DarkRedFill
        /// builds DarkFill and then edits it. Any other value changes nothing. No branch touches
        /// Enabled.
        /// </summary>
        private void ApplyPreset(ChartType type)
        {
            // Dark preset: white theme with a visible border, header opacity 1 and blur 3, body
            // opacity 1.5 and blur 8.
            if (type == ChartType.Dark)
            {
                ThemeSettings theme = new ThemeSettings();
                ColorStyle header = new ColorStyle();
                header.Tint = global::System.Drawing.Color.White;
                header.Opacity = 1f;
                header.Blur = 3f;
                theme.Header = header;
                ColorStyle body = new ColorStyle();
                body.Tint = global::System.Drawing.Color.White;
                body.Opacity = 1.5f;
                body.Blur = 8f;
                theme.Body = body;
                BorderStyle border = new BorderStyle();
                border.Visible = true;
                border.BorderColor = global::System.Drawing.Color.White;
                border.Rounded = false;
                border.BorderWidth = 0.06f;
                border.Radius = -0.05f;
                theme.Border = border;
                FillStyle background = new FillStyle();
                background.Fill = global::System.Drawing.Color.White;
                background.Alpha = 0.96f;
                background.Scale = 0f;
                theme.Background = background;
                this.Borders = theme;
                // The casts set the members declared on LabelStyle. GradientEffect has its own
                // members named Enabled, Height and Padding with other types, and the uncast
                // assignments below set those. For example, the cast Enabled takes true and the
                // uncast one takes 0.05.
                GradientEffect faceEffect = new GradientEffect();
                ((LabelStyle)faceEffect).Enabled = true;
                faceEffect.TextColor = global::System.Drawing.Color.FromArgb(209, 131, 100);
                ((LabelStyle)faceEffect).Height = 0.9f;
                ((LabelStyle)faceEffect).Padding = 0.05f;
                faceEffect.BackColor = global::System.Drawing.Color.Red;
                faceEffect.FontSize = 1f;
                // This Height takes a Color, while the LabelStyle Height set through the cast
                // above took a float, 0.9.
                faceEffect.Height = global::System.Drawing.Color.FromArgb(204, 204, 204);
                faceEffect.Enabled = 0.05f;
                faceEffect.Padding = global::System.Drawing.Color.FromArgb(25, 25, 25);
                faceEffect.Width = 1f;
                this.Face = faceEffect;
                // Likewise, the ShadowEffect and GlowEffect casts reach same-named members whose
                // types differ from BevelEffect's own. For example, BevelEffect.PrimaryColor takes
                // the float -135, while the ShadowEffect one takes a Color.
                BevelEffect bevel = new BevelEffect();
                bevel.SecondaryColor = 135f;
                bevel.PrimaryColor = -135f;
                ((ShadowEffect)bevel).PrimaryColor = global::System.Drawing.Color.FromArgb(41, 41, 41);
                ((ShadowEffect)bevel).SecondaryColor = global::System.Drawing.Color.FromArgb(25, 25, 25);
                ((ShadowEffect)bevel).PrimaryWidth = 0.5f;
                ((ShadowEffect)bevel).TertiaryColor = global::System.Drawing.Color.Transparent;
                ((ShadowEffect)bevel).QuaternaryColor = global::System.Drawing.Color.Transparent;
                ((ShadowEffect)bevel).SecondaryWidth = 0.5f;
                ((ShadowEffect)bevel).Enabled = false;
                ((ShadowEffect)bevel).QuinaryColor = global::System.Drawing.Color.WhiteSmoke;
                bevel.TertiaryWidth = 0.075f;
                bevel.QuaternaryWidth = 0.22f;
                bevel.SenaryColor = global::System.Drawing.Color.FromArgb(240, 245, 240);
                bevel.SeptenaryColor = global::System.Drawing.Color.FromArgb(96, 97, 96);
                bevel.OctonaryColor = global::System.Drawing.Color.White;
                bevel.QuinaryWidth = 0.06f;
                bevel.SenaryWidth = 0.33f;
                ((GlowEffect)bevel).QuaternaryColor = global::System.Drawing.Color.White;
                bevel.ValueVisible = true;
                bevel.SecondaryWidth = 0.06f;
                bevel.Enabled = 0.6f;
                ((GlowEffect)bevel).PrimaryColor = global::System.Drawing.Color.White;
                ((GlowEffect)bevel).SecondaryColor = 0.06f;
                ((GlowEffect)bevel).PrimaryWidth = 0.68f;
                // BevelEffect.PrimaryWidth is a bool. It is true here and in Light, and false in
                // DarkFill, DarkRedFill and Plain.
                bevel.PrimaryWidth = true;
                bevel.TertiaryColor = global::System.Drawing.Color.Orange;
                bevel.QuaternaryColor = global::System.Drawing.Color.Red;
                this.Gradient = bevel;
                // Label angle is 0.85 here and 0.7 in the other button presets. IsEnabled is false
                // here, while DarkFill turns it on.
                GradientSettings labelSettings = new GradientSettings();
                labelSettings.Angle = 0.85f;
                labelSettings.OffsetX = 0.96f;
                labelSettings.OffsetY = 0f;
                labelSettings.ShadowColor = global::System.Drawing.Color.Black;
                labelSettings.IsEnabled = false;
                labelSettings.BlurRadius = 0.8f;
                labelSettings.Spread = 0.96f;
                labelSettings.HighlightColor = global::System.Drawing.Color.FromArgb(30, 144, 255);
                labelSettings.Intensity = 0f;
                labelSettings.OutlineColor = global::System.Drawing.Color.Black;
                this.Label = labelSettings;
            }
            else if (type == ChartType.DarkFill)
            {
                // DarkFill differs from Dark in several places. Header and body opacity and blur
                // are 0, and the border is hidden with radius -0.115. The face's LabelStyle part
                // is off with zero sizes. The bevel widths are 0.28 and 0.23, Enabled is 0.36, and
                // GlowEffect.TertiaryColor is set to 0.5.
                ThemeSettings theme = new ThemeSettings();
                ColorStyle header = new ColorStyle();
                header.Tint = global::System.Drawing.Color.White;
                header.Opacity = 0f;
                header.Blur = 0f;
                theme.Header = header;
                ColorStyle body = new ColorStyle();
                body.Tint = global::System.Drawing.Color.White;
                body.Opacity = 0f;
                body.Blur = 0f;
                theme.Body = body;
                BorderStyle border = new BorderStyle();
                border.Visible = false;
                border.BorderColor = global::System.Drawing.Color.White;
                border.Rounded = false;
                border.BorderWidth = 0.06f;
                border.Radius = -0.115f;
                theme.Border = border;
                FillStyle background = new FillStyle();
                background.Fill = global::System.Drawing.Color.White;
                background.Alpha = 0.96f;
                background.Scale = 0f;
                theme.Background = background;
                this.Borders = theme;
                GradientEffect faceEffect = new GradientEffect();
                ((LabelStyle)faceEffect).Enabled = false;
                faceEffect.TextColor = global::System.Drawing.Color.FromArgb(209, 131, 100);
                ((LabelStyle)faceEffect).Height = 0f;
                ((LabelStyle)faceEffect).Padding = 0f;
                faceEffect.BackColor = global::System.Drawing.Color.Red;
                faceEffect.FontSize = 0f;
                faceEffect.Height = global::System.Drawing.Color.FromArgb(204, 204, 204);
                faceEffect.Enabled = 0f;
                faceEffect.Padding = global::System.Drawing.Color.FromArgb(25, 25, 25);
                faceEffect.Width = 0f;
                this.Face = faceEffect;
                BevelEffect bevel = new BevelEffect();
                bevel.SecondaryColor = 135f;
                bevel.PrimaryColor = -135f;
                ((ShadowEffect)bevel).PrimaryColor = global::System.Drawing.Color.FromArgb(51, 51, 51);
                ((ShadowEffect)bevel).SecondaryColor = global::System.Drawing.Color.FromArgb(25, 25, 25);
                ((ShadowEffect)bevel).PrimaryWidth = 0.5f;
                ((ShadowEffect)bevel).TertiaryColor = global::System.Drawing.Color.Transparent;
                ((ShadowEffect)bevel).QuaternaryColor = global::System.Drawing.Color.Transparent;
                ((ShadowEffect)bevel).SecondaryWidth = 0.5f;
                ((ShadowEffect)bevel).Enabled = false;
                ((ShadowEffect)bevel).QuinaryColor = global::System.Drawing.Color.WhiteSmoke;
                bevel.TertiaryWidth = 0.075f;
                bevel.QuaternaryWidth = 0.22f;
                bevel.SenaryColor = global::System.Drawing.Color.FromArgb(240, 245, 240);
                bevel.SeptenaryColor = global::System.Drawing.Color.FromArgb(96, 97, 96);
                bevel.OctonaryColor = global::System.Drawing.Color.White;
                bevel.QuinaryWidth = 0.06f;
                bevel.SenaryWidth = 0.28f;
                ((GlowEffect)bevel).QuaternaryColor = global::System.Drawing.Color.White;
                bevel.ValueVisible = true;
                bevel.SecondaryWidth = 0.23f;
                // The GlowEffect TertiaryColor that follows is set only here and in the check
                // button's DarkRed preset.
                bevel.Enabled = 0.36f;
                ((GlowEffect)bevel).PrimaryColor = global::System.Drawing.Color.White;
                ((GlowEffect)bevel).SecondaryColor = 0.06f;
                ((GlowEffect)bevel).PrimaryWidth = 0.65f;
                ((GlowEffect)bevel).TertiaryColor = 0.5f;
                bevel.PrimaryWidth = false;
                bevel.TertiaryColor = global::System.Drawing.Color.Orange;
                bevel.QuaternaryColor = global::System.Drawing.Color.Red;
                this.Gradient = bevel;
                GradientSettings labelSettings = new GradientSettings();
                labelSettings.Angle = 0.7f;
                labelSettings.OffsetX = 0.96f;
                labelSettings.OffsetY = 0f;
                labelSettings.ShadowColor = global::System.Drawing.Color.Black;
                labelSettings.IsEnabled = true;
                labelSettings.BlurRadius = 0.8f;
                labelSettings.Spread = 0.96f;
                labelSettings.HighlightColor = global::System.Drawing.Color.FromArgb(30, 144, 255);
                labelSettings.Intensity = 0f;
                labelSettings.OutlineColor = global::System.Drawing.Color.Black;
                this.Label = labelSettings;
            }
            else if (type == ChartType.DarkRedFill)
            {
                // Builds the full DarkFill preset first and then edits those new objects in place.
                // DarkRedFill therefore differs from DarkFill only in the values set below, and
                // any DarkFill value not overridden here also shapes DarkRedFill.
                ApplyPreset(ChartType.DarkFill);
                // This is the BorderStyle that DarkFill created hidden; here it is shown.
                this.Borders.Border.Visible = true;
                ((ShadowEffect)Gradient).PrimaryColor = global::System.Drawing.Color.FromArgb(223, 0, 0);
                ((ShadowEffect)Gradient).SecondaryColor = global::System.Drawing.Color.FromArgb(10, 0, 0);
                ((ShadowEffect)Gradient).PrimaryWidth = 0.5f;
                ((ShadowEffect)Gradient).TertiaryColor = global::System.Drawing.Color.Transparent;
                ((ShadowEffect)Gradient).QuaternaryColor = global::System.Drawing.Color.Transparent;
                ((ShadowEffect)Gradient).SecondaryWidth = 0.5f;
                // The uncast lines set BevelEffect's own members. SenaryWidth goes from DarkFill's
                // 0.28 to 0.33, SecondaryWidth from 0.23 to 0.18, and Enabled from 0.36 to 0.41.
                this.Gradient.SenaryWidth = 0.33f;
                this.Gradient.SecondaryWidth = 0.18f;
                this.Gradient.Enabled = 0.41f;
                this.Gradient.PrimaryWidth = false;
                // Label is the DarkFill GradientSettings, whose IsEnabled is already true. Here
                // its outline and highlight become grey and Intensity goes from 0 to 1.
                Label.OutlineColor = global::System.Drawing.Color.FromArgb(110, 107, 107);
                Label.Intensity = 1f;
                Label.HighlightColor = global::System.Drawing.Color.FromArgb(212, 210, 210);
                Label.BlurRadius = 0.84f;
            }
            else if (type == ChartType.Plain)
            {
                // Plain shows the border like Dark but keeps header and body opacity at 0 like
                // DarkFill. Background alpha is 0.869 and scale 0.938, and the face uses Gray and
                // Black with width 0.25.
                ThemeSettings theme = new ThemeSettings();
                ColorStyle header = new ColorStyle();
                header.Tint = global::System.Drawing.Color.White;
                header.Opacity = 0f;
                header.Blur = 0f;
                theme.Header = header;
                ColorStyle body = new ColorStyle();
                body.Tint = global::System.Drawing.Color.White;
                body.Opacity = 0f;
                body.Blur = 0f;
                theme.Body = body;
                BorderStyle border = new BorderStyle();
                border.Visible = true;
                border.BorderColor = global::System.Drawing.Color.White;
                border.Rounded = false;
                border.BorderWidth = 0.06f;
                border.Radius = -0.05f;
                theme.Border = border;
                FillStyle background = new FillStyle();
                background.Fill = global::System.Drawing.Color.White;
                background.Alpha = 0.869f;
                background.Scale = 0.938f;
                theme.Background = background;
                this.Borders = theme;
                GradientEffect faceEffect = new GradientEffect();
                ((LabelStyle)faceEffect).Enabled = true;
                faceEffect.TextColor = global::System.Drawing.Color.FromArgb(209, 131, 100);
                ((LabelStyle)faceEffect).Height = 0.869f;
                ((LabelStyle)faceEffect).Padding = 0.05f;
                faceEffect.BackColor = global::System.Drawing.Color.Red;
                faceEffect.FontSize = 1f;
                faceEffect.Height = Color.Gray;
                faceEffect.Enabled = 0.05f;
                faceEffect.Padding = Color.Black;
                faceEffect.Width = 0.25f;
                this.Face = faceEffect;
                BevelEffect bevel = new BevelEffect();
                bevel.SecondaryColor = 135f;
                bevel.PrimaryColor = -135f;
                ((ShadowEffect)bevel).PrimaryColor = global::System.Drawing.Color.FromArgb(51, 51, 51);
                ((ShadowEffect)bevel).SecondaryColor = global::System.Drawing.Color.FromArgb(25, 25, 25);
                ((ShadowEffect)bevel).PrimaryWidth = 0.5f;
                ((ShadowEffect)bevel).TertiaryColor = global::System.Drawing.Color.Transparent;
                ((ShadowEffect)bevel).QuaternaryColor = global::System.Drawing.Color.Transparent;
                ((ShadowEffect)bevel).SecondaryWidth = 0.5f;
                ((ShadowEffect)bevel).Enabled = true;
                ((ShadowEffect)bevel).QuinaryColor = global::System.Drawing.Color.WhiteSmoke;
                // TertiaryWidth 0.081 and QuaternaryWidth 0.785 replace Dark's 0.075 and 0.22. The
                // SenaryColor and SeptenaryColor values below are Dark's two colors swapped.
                bevel.TertiaryWidth = 0.081f;
                bevel.QuaternaryWidth = 0.785f;
                bevel.SenaryColor = global::System.Drawing.Color.FromArgb(96, 97, 96);
                bevel.SeptenaryColor = global::System.Drawing.Color.FromArgb(240, 245, 240);
                bevel.OctonaryColor = global::System.Drawing.Color.White;
                bevel.QuinaryWidth = 0.06f;
                bevel.SenaryWidth = 0.33f;
                ((GlowEffect)bevel).QuaternaryColor = global::System.Drawing.Color.White;
                bevel.ValueVisible = true;
                bevel.SecondaryWidth = 0.06f;
                bevel.Enabled = 0.6f;
                ((GlowEffect)bevel).PrimaryColor = global::System.Drawing.Color.White;
                ((GlowEffect)bevel).SecondaryColor = 0.06f;
                ((GlowEffect)bevel).PrimaryWidth = 0.68f;
                bevel.PrimaryWidth = false;
                bevel.TertiaryColor = global::System.Drawing.Color.Orange;
                bevel.QuaternaryColor = global::System.Drawing.Color.Red;
                this.Gradient = bevel;
                GradientSettings labelSettings = new GradientSettings();
                labelSettings.Angle = 0.7f;
                labelSettings.OffsetX = 0.96f;
                labelSettings.OffsetY = 0f;
                labelSettings.ShadowColor = global::System.Drawing.Color.Black;
                labelSettings.IsEnabled = false;
                labelSettings.BlurRadius = 0.8f;
                labelSettings.Spread = 0.96f;
                labelSettings.HighlightColor = global::System.Drawing.Color.FromArgb(30, 144, 255);
                labelSettings.Intensity = 0f;
                labelSettings.OutlineColor = global::System.Drawing.Color.Black;
                this.Label = labelSettings;
            }
            else if (type == ChartType.Light)
            {
                // Light is Dark with white and black swapped in the theme, the glow colors and
                // OctonaryColor. The face text is RoyalBlue on grey (128,128,128), and the
                // ShadowEffect primary and secondary colors are white.
                ThemeSettings theme = new ThemeSettings();
                ColorStyle header = new ColorStyle();
                header.Tint = global::System.Drawing.Color.Black;
                header.Opacity = 1f;
                header.Blur = 3f;
                theme.Header = header;
                ColorStyle body = new ColorStyle();
                body.Tint = global::System.Drawing.Color.Black;
                body.Opacity = 1.5f;
                body.Blur = 8f;
                theme.Body = body;
                BorderStyle border = new BorderStyle();
                border.Visible = true;
                border.BorderColor = global::System.Drawing.Color.Black;
                border.Rounded = false;
                border.BorderWidth = 0.06f;
                border.Radius = -0.05f;
                theme.Border = border;
                FillStyle background = new FillStyle();
                background.Fill = global::System.Drawing.Color.Black;
                background.Alpha = 0.96f;
                background.Scale = 0f;
                theme.Background = background;
                this.Borders = theme;
                GradientEffect faceEffect = new GradientEffect();
                ((LabelStyle)faceEffect).Enabled = true;
                faceEffect.TextColor = global::System.Drawing.Color.RoyalBlue;
                ((LabelStyle)faceEffect).Height = 0.9f;
                ((LabelStyle)faceEffect).Padding = 0.05f;
                faceEffect.BackColor = global::System.Drawing.Color.FromArgb(128, 128, 128);
                faceEffect.FontSize = 1f;
                faceEffect.Height = global::System.Drawing.Color.FromArgb(204, 204, 204);
                faceEffect.Enabled = 0.05f;
                faceEffect.Padding = global::System.Drawing.Color.FromArgb(25, 25, 25);
                faceEffect.Width = 1f;
                this.Face = faceEffect;
                BevelEffect bevel = new BevelEffect();
                bevel.SecondaryColor = 135f;
                bevel.PrimaryColor = -135f;
                ((ShadowEffect)bevel).PrimaryColor = global::System.Drawing.Color.White;
                ((ShadowEffect)bevel).SecondaryColor = global::System.Drawing.Color.White;
                ((ShadowEffect)bevel).PrimaryWidth = 0.5f;
                ((ShadowEffect)bevel).TertiaryColor = global::System.Drawing.Color.Transparent;
                ((ShadowEffect)bevel).QuaternaryColor = global::System.Drawing.Color.Transparent;
                ((ShadowEffect)bevel).SecondaryWidth = 0.5f;
                ((ShadowEffect)bevel).Enabled = false;
                ((ShadowEffect)bevel).QuinaryColor = global::System.Drawing.Color.WhiteSmoke;
                bevel.TertiaryWidth = 0.075f;
                bevel.QuaternaryWidth = 0.22f;
                // These two colors, (52,52,52) and (220,228,226), are shared with the check
                // button's Light preset.
                bevel.SenaryColor = global::System.Drawing.Color.FromArgb(52, 52, 52);
                bevel.SeptenaryColor = global::System.Drawing.Color.FromArgb(220, 228, 226);
                bevel.OctonaryColor = global::System.Drawing.Color.Black;
                bevel.QuinaryWidth = 0.06f;
                bevel.SenaryWidth = 0.33f;
                ((GlowEffect)bevel).QuaternaryColor = global::System.Drawing.Color.Black;
                bevel.ValueVisible = true;
                bevel.SecondaryWidth = 0.06f;
                bevel.Enabled = 0.6f;
                ((GlowEffect)bevel).PrimaryColor = global::System.Drawing.Color.Black;
                ((GlowEffect)bevel).SecondaryColor = 0.06f;
                ((GlowEffect)bevel).PrimaryWidth = 0.68f;
                bevel.PrimaryWidth = true;
                bevel.TertiaryColor = global::System.Drawing.Color.Orange;
                bevel.QuaternaryColor = global::System.Drawing.Color.Red;
                this.Gradient = bevel;
                GradientSettings labelSettings = new GradientSettings();
                labelSettings.Angle = 0.7f;
                labelSettings.OffsetX = 0.96f;
                labelSettings.OffsetY = 0f;
                labelSettings.ShadowColor = global::System.Drawing.Color.Black;
                labelSettings.IsEnabled = false;
                labelSettings.BlurRadius = 0.8f;
                labelSettings.Spread = 0.96f;
                labelSettings.HighlightColor = global::System.Drawing.Color.FromArgb(30, 144, 255);
                labelSettings.Intensity = 0f;
                labelSettings.OutlineColor = global::System.Drawing.Color.Black;
                this.Label = labelSettings;
            }
        }

        /// <summary>
        /// Runs once before first use of the type and fills DefaultSpecName from the string table.
        /// </summary>
        static ButtonSpec()
        {
            DefaultSpecName = (string)global::App.Localization.StringTable.ReadTextBlock214();
        }
    }

    /// <summary>
    /// Button spec with an extra shadow part, its own BorderStyle2 presets, and an extra child
    /// element after the base content. Its presets never set Label, so Label stays null and is
    /// skipped on write and read unless assigned.
    /// </summary>
    internal class CheckButtonSpec : ButtonSpec
    {
        /// <summary>
        /// Assigned once by the static constructor from the string table.
        /// </summary>
        internal static readonly string DefaultCheckName;

        /// <summary>
        /// Exposed through RootName. Every ApplyPreset call replaces it with a new Silver shadow
        /// before any branch runs.
        /// </summary>
        private ShadowSettings2 shadow;
        /// <summary>
        /// The implicit ButtonSpec() base call already runs this class's LoadDefaults through
        /// virtual dispatch, and this body runs it again. The Dark check preset is therefore built
        /// twice, and the second set of objects is the one kept.
        /// </summary>
        internal CheckButtonSpec()
        {
            this.LoadDefaults();
        }

        /// <summary>
        /// Runs ButtonSpec() first, which applies the Dark check preset through LoadDefaults, and
        /// then ApplyPreset(type). A BorderStyle2 that matches no branch therefore keeps Dark's
        /// borders, face and gradient but gets a new shadow.
        /// </summary>
        internal CheckButtonSpec(BorderStyle2 type)
        {
            this.ApplyPreset(type);
        }

        /// <summary>
        /// Hides the inherited RootName with a ShadowSettings2 property of the same name. It does
        /// not override it, so virtual uses still get ButtonSpec's string, while code in this class
        /// reads and writes the shadow through it.
        /// </summary>
        internal new ShadowSettings2 RootName
        {
            get
            {
                return this.shadow;
            }
            set
            {
                this.shadow = value;
            }
        }

        /// <summary>
        /// Overridden so that a created copy is a CheckButtonSpec carrying the Dark check preset.
        /// </summary>
        protected override SettingsBase Create()
        {
            return new CheckButtonSpec();
        }

        /// <summary>
        /// Replaces the button default, so ButtonSpec's ApplyPreset never runs for a check button.
        /// </summary>
        protected override void LoadDefaults()
        {
            this.ApplyPreset(BorderStyle2.Dark);
        }

        /// <summary>
        /// Writes the base elements first and the shadow element last. RootName here is the shadow
        /// property, not the element name. The shadow is written without a null check.
        /// </summary>
        internal override void WriteContent(XmlWriter writer, global::System.Globalization.CultureInfo culture)
        {
            base.WriteContent(writer, culture);
            writer.WriteStartElement((string)global::App.Localization.StringTable.ReadTextBlock213());
            this.RootName.WriteXml(writer, culture);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Reads the base parts, then reads the shadow only if its element exists; otherwise the
        /// current shadow keeps its values. It relies on the shadow being non-null, which both
        /// constructors ensure unless RootName is later set to null.
        /// </summary>
        internal override void ReadContent(XmlNode node, global::System.Globalization.CultureInfo culture)
        {
            base.ReadContent(node, culture);
            // XmlNode's string indexer returns the first child element with that name, or null.
            XmlElement xmlElement = node[(string)global::App.Localization.StringTable.ReadTextBlock213()];
            if ((object)xmlElement != null)
            {
                this.RootName.ReadXml(xmlElement, culture);
            }
        }

        /// <summary>
        /// Builds a new shadow for every type, then rebuilds borders, face and gradient for Dark,
        /// DarkRed, Bevel or Light. Any other value keeps the earlier parts. Label is left as it
        /// was.
        /// </summary>
        private void ApplyPreset(BorderStyle2 type)
        {
            // Built before the type check, so every call, matching or not, ends with a new shadow
            // (offsets 0.6 and 0.4, blur 0.1, Silver).
            ShadowSettings2 shadowSettings = new ShadowSettings2();
            shadowSettings.Enabled = true;
            shadowSettings.OffsetX = 0.6f;
            shadowSettings.OffsetY = 0.4f;
            shadowSettings.BlurRadius = 0.1f;
            shadowSettings.Color = global::System.Drawing.Color.Silver;
            this.RootName = shadowSettings;
            // Dark check preset: hidden border, header and body opacity 0, and Crimson face text
            // with the face shadow on. Rounded is not set here, so it keeps the value a new
            // BorderStyle starts with.
            if (type == BorderStyle2.Dark)
            {
                ThemeSettings theme = new ThemeSettings();
                ColorStyle header = new ColorStyle();
                header.Tint = global::System.Drawing.Color.White;
                header.Opacity = 0f;
                header.Blur = 0f;
                theme.Header = header;
                ColorStyle body = new ColorStyle();
                body.Tint = global::System.Drawing.Color.White;
                body.Opacity = 0f;
                body.Blur = 0f;
                theme.Body = body;
                BorderStyle border = new BorderStyle();
                border.BorderColor = global::System.Drawing.Color.White;
                border.Visible = false;
                border.BorderWidth = 0.06f;
                border.Radius = -0.05f;
                theme.Border = border;
                FillStyle background = new FillStyle();
                background.Fill = global::System.Drawing.Color.White;
                background.Alpha = 0.96f;
                background.Scale = 0f;
                theme.Background = background;
                this.Borders = theme;
                // ShowShadow and ShadowColor are set only in the check-button presets; here the
                // shadow color is White.
                GradientEffect faceEffect = new GradientEffect();
                ((LabelStyle)faceEffect).Enabled = true;
                faceEffect.TextColor = global::System.Drawing.Color.Crimson;
                ((LabelStyle)faceEffect).Height = 0.7f;
                ((LabelStyle)faceEffect).Padding = 0.1f;
                faceEffect.BackColor = global::System.Drawing.Color.Transparent;
                faceEffect.FontSize = 0f;
                faceEffect.Height = global::System.Drawing.Color.Transparent;
                faceEffect.Enabled = 0f;
                faceEffect.Padding = global::System.Drawing.Color.Transparent;
                faceEffect.Width = 0f;
                faceEffect.ShowShadow = true;
                faceEffect.ShadowColor = global::System.Drawing.Color.White;
                this.Face = faceEffect;
                BevelEffect bevel = new BevelEffect();
                // The check presets use 360 and 0, against 135 and -135 in every button preset;
                // Bevel uses 365.
                bevel.SecondaryColor = 360f;
                bevel.PrimaryColor = 0f;
                ((ShadowEffect)bevel).PrimaryColor = global::System.Drawing.Color.FromArgb(41, 41, 41);
                ((ShadowEffect)bevel).SecondaryColor = global::System.Drawing.Color.FromArgb(25, 25, 25);
                ((ShadowEffect)bevel).PrimaryWidth = 0.5f;
                ((ShadowEffect)bevel).TertiaryColor = global::System.Drawing.Color.Transparent;
                ((ShadowEffect)bevel).QuaternaryColor = global::System.Drawing.Color.Transparent;
                ((ShadowEffect)bevel).SecondaryWidth = 0.5f;
                ((ShadowEffect)bevel).Enabled = false;
                ((ShadowEffect)bevel).QuinaryColor = global::System.Drawing.Color.WhiteSmoke;
                bevel.TertiaryWidth = 0.075f;
                bevel.QuaternaryWidth = 0.22f;
                bevel.SenaryColor = global::System.Drawing.Color.FromArgb(240, 245, 240);
                bevel.SeptenaryColor = global::System.Drawing.Color.FromArgb(96, 97, 96);
                bevel.OctonaryColor = global::System.Drawing.Color.White;
                bevel.QuinaryWidth = 0.06f;
                bevel.SenaryWidth = 0.33f;
                ((GlowEffect)bevel).QuaternaryColor = global::System.Drawing.Color.White;
                // ValueVisible is false in all four check presets and true in every button preset.
                bevel.ValueVisible = false;
                bevel.SecondaryWidth = 0.06f;
                bevel.Enabled = 0.6f;
                ((GlowEffect)bevel).PrimaryColor = global::System.Drawing.Color.White;
                ((GlowEffect)bevel).SecondaryColor = 0.06f;
                ((GlowEffect)bevel).PrimaryWidth = 0.68f;
                bevel.PrimaryWidth = false;
                bevel.TertiaryColor = global::System.Drawing.Color.Orange;
                bevel.QuaternaryColor = global::System.Drawing.Color.Red;
                this.Gradient = bevel;
            }
            else if (type == BorderStyle2.DarkRed)
            {
                // DarkRed is like Dark but with gray face text and red-toned ShadowEffect colors
                // (223,0,0) and (10,0,0). Bevel widths are 0.28 and 0.25 and Enabled is 0.34, and
                // the glow values match DarkFill. Unlike the button's DarkRedFill, it builds every
                // object itself.
                ThemeSettings theme = new ThemeSettings();
                ColorStyle header = new ColorStyle();
                header.Tint = global::System.Drawing.Color.White;
                header.Opacity = 0f;
                header.Blur = 0f;
                theme.Header = header;
                ColorStyle body = new ColorStyle();
                body.Tint = global::System.Drawing.Color.White;
                body.Opacity = 0f;
                body.Blur = 0f;
                theme.Body = body;
                BorderStyle border = new BorderStyle();
                border.Visible = false;
                border.BorderColor = global::System.Drawing.Color.White;
                border.Rounded = false;
                border.BorderWidth = 0.06f;
                border.Radius = -0.05f;
                theme.Border = border;
                FillStyle background = new FillStyle();
                background.Fill = global::System.Drawing.Color.White;
                background.Alpha = 0.96f;
                background.Scale = 0f;
                theme.Background = background;
                this.Borders = theme;
                GradientEffect faceEffect = new GradientEffect();
                ((LabelStyle)faceEffect).Enabled = true;
                faceEffect.TextColor = global::System.Drawing.Color.Gray;
                ((LabelStyle)faceEffect).Height = 0.7f;
                ((LabelStyle)faceEffect).Padding = 0.1f;
                faceEffect.BackColor = global::System.Drawing.Color.Transparent;
                faceEffect.FontSize = 0f;
                faceEffect.Height = global::System.Drawing.Color.Transparent;
                faceEffect.Enabled = 0f;
                faceEffect.Padding = global::System.Drawing.Color.Transparent;
                faceEffect.Width = 0f;
                faceEffect.ShowShadow = true;
                faceEffect.ShadowColor = global::System.Drawing.Color.White;
                this.Face = faceEffect;
                BevelEffect bevel = new BevelEffect();
                bevel.SecondaryColor = 360f;
                bevel.PrimaryColor = 0f;
                ((ShadowEffect)bevel).PrimaryColor = global::System.Drawing.Color.FromArgb(223, 0, 0);
                ((ShadowEffect)bevel).SecondaryColor = global::System.Drawing.Color.FromArgb(10, 0, 0);
                ((ShadowEffect)bevel).PrimaryWidth = 0.5f;
                ((ShadowEffect)bevel).TertiaryColor = global::System.Drawing.Color.Transparent;
                ((ShadowEffect)bevel).QuaternaryColor = global::System.Drawing.Color.Transparent;
                ((ShadowEffect)bevel).SecondaryWidth = 0.5f;
                ((ShadowEffect)bevel).Enabled = false;
                ((ShadowEffect)bevel).QuinaryColor = global::System.Drawing.Color.WhiteSmoke;
                bevel.TertiaryWidth = 0.075f;
                bevel.QuaternaryWidth = 0.22f;
                bevel.SenaryColor = global::System.Drawing.Color.FromArgb(240, 245, 240);
                bevel.SeptenaryColor = global::System.Drawing.Color.FromArgb(96, 97, 96);
                bevel.OctonaryColor = global::System.Drawing.Color.White;
                bevel.QuinaryWidth = 0.06f;
                bevel.SenaryWidth = 0.28f;
                ((GlowEffect)bevel).QuaternaryColor = global::System.Drawing.Color.White;
                bevel.ValueVisible = false;
                bevel.SecondaryWidth = 0.25f;
                bevel.Enabled = 0.34f;
                ((GlowEffect)bevel).PrimaryColor = global::System.Drawing.Color.White;
                ((GlowEffect)bevel).SecondaryColor = 0.06f;
                ((GlowEffect)bevel).PrimaryWidth = 0.65f;
                ((GlowEffect)bevel).TertiaryColor = 0.5f;
                bevel.PrimaryWidth = false;
                bevel.TertiaryColor = global::System.Drawing.Color.Orange;
                bevel.QuaternaryColor = global::System.Drawing.Color.Red;
                this.Gradient = bevel;
            }
            else if (type == BorderStyle2.Bevel)
            {
                // Bevel uses Dark's hidden border and Crimson text with Plain's bevel values:
                // shadow enabled, widths 0.081 and 0.785, and the swapped Senary and Septenary
                // colors. The face uses Gray and Black, with Enabled 0.05 and Width 0.25.
                ThemeSettings theme = new ThemeSettings();
                ColorStyle header = new ColorStyle();
                header.Tint = global::System.Drawing.Color.White;
                header.Opacity = 0f;
                header.Blur = 0f;
                theme.Header = header;
                ColorStyle body = new ColorStyle();
                body.Tint = global::System.Drawing.Color.White;
                body.Opacity = 0f;
                body.Blur = 0f;
                theme.Body = body;
                BorderStyle border = new BorderStyle();
                border.Visible = false;
                border.BorderColor = global::System.Drawing.Color.White;
                border.Rounded = false;
                border.BorderWidth = 0.06f;
                border.Radius = -0.05f;
                theme.Border = border;
                FillStyle background = new FillStyle();
                background.Fill = global::System.Drawing.Color.White;
                background.Alpha = 0.96f;
                background.Scale = 0f;
                theme.Background = background;
                this.Borders = theme;
                GradientEffect faceEffect = new GradientEffect();
                ((LabelStyle)faceEffect).Enabled = true;
                faceEffect.TextColor = global::System.Drawing.Color.Crimson;
                ((LabelStyle)faceEffect).Height = 0.7f;
                ((LabelStyle)faceEffect).Padding = 0.1f;
                faceEffect.BackColor = global::System.Drawing.Color.Transparent;
                faceEffect.FontSize = 0f;
                faceEffect.Height = global::System.Drawing.Color.Gray;
                faceEffect.Enabled = 0.05f;
                faceEffect.Padding = global::System.Drawing.Color.Black;
                faceEffect.Width = 0.25f;
                faceEffect.ShowShadow = true;
                faceEffect.ShadowColor = global::System.Drawing.Color.White;
                this.Face = faceEffect;
                BevelEffect bevel = new BevelEffect();
                // 365 here, against 360 in the other check presets.
                bevel.SecondaryColor = 365f;
                bevel.PrimaryColor = 0f;
                ((ShadowEffect)bevel).PrimaryColor = global::System.Drawing.Color.FromArgb(51, 51, 51);
                ((ShadowEffect)bevel).SecondaryColor = global::System.Drawing.Color.FromArgb(25, 25, 25);
                ((ShadowEffect)bevel).PrimaryWidth = 0.5f;
                ((ShadowEffect)bevel).TertiaryColor = global::System.Drawing.Color.Transparent;
                ((ShadowEffect)bevel).QuaternaryColor = global::System.Drawing.Color.Transparent;
                ((ShadowEffect)bevel).SecondaryWidth = 0.5f;
                ((ShadowEffect)bevel).Enabled = true;
                ((ShadowEffect)bevel).QuinaryColor = global::System.Drawing.Color.WhiteSmoke;
                bevel.TertiaryWidth = 0.081f;
                bevel.QuaternaryWidth = 0.785f;
                bevel.SenaryColor = global::System.Drawing.Color.FromArgb(96, 97, 96);
                bevel.SeptenaryColor = global::System.Drawing.Color.FromArgb(240, 245, 240);
                bevel.OctonaryColor = global::System.Drawing.Color.White;
                bevel.QuinaryWidth = 0.06f;
                bevel.SenaryWidth = 0.33f;
                ((GlowEffect)bevel).QuaternaryColor = global::System.Drawing.Color.White;
                bevel.ValueVisible = false;
                bevel.SecondaryWidth = 0.06f;
                bevel.Enabled = 0.6f;
                ((GlowEffect)bevel).PrimaryColor = global::System.Drawing.Color.White;
                ((GlowEffect)bevel).SecondaryColor = 0.06f;
                ((GlowEffect)bevel).PrimaryWidth = 0.68f;
                bevel.PrimaryWidth = false;
                bevel.TertiaryColor = global::System.Drawing.Color.Orange;
                bevel.QuaternaryColor = global::System.Drawing.Color.Red;
                this.Gradient = bevel;
            }
            else if (type == BorderStyle2.Light)
            {
                // Light is the Dark check preset with black theme colors and RoyalBlue text on
                // (128,128,128). FontSize and Width are 1, the face shadow is Gray, the
                // ShadowEffect colors are white and the glow is black, as in the button's Light.
                ThemeSettings theme = new ThemeSettings();
                ColorStyle header = new ColorStyle();
                header.Tint = global::System.Drawing.Color.Black;
                header.Opacity = 0f;
                header.Blur = 0f;
                theme.Header = header;
                ColorStyle body = new ColorStyle();
                body.Tint = global::System.Drawing.Color.Black;
                body.Opacity = 0f;
                body.Blur = 0f;
                theme.Body = body;
                BorderStyle border = new BorderStyle();
                border.Visible = false;
                border.BorderColor = global::System.Drawing.Color.Black;
                border.Rounded = false;
                border.BorderWidth = 0.06f;
                border.Radius = -0.05f;
                theme.Border = border;
                FillStyle background = new FillStyle();
                background.Fill = global::System.Drawing.Color.Black;
                background.Alpha = 0.96f;
                background.Scale = 0f;
                theme.Background = background;
                this.Borders = theme;
                GradientEffect faceEffect = new GradientEffect();
                ((LabelStyle)faceEffect).Enabled = true;
                faceEffect.TextColor = global::System.Drawing.Color.RoyalBlue;
                ((LabelStyle)faceEffect).Height = 0.7f;
                ((LabelStyle)faceEffect).Padding = 0.1f;
                faceEffect.BackColor = global::System.Drawing.Color.FromArgb(128, 128, 128);
                faceEffect.FontSize = 1f;
                faceEffect.Height = global::System.Drawing.Color.FromArgb(204, 204, 204);
                faceEffect.Enabled = 0.05f;
                faceEffect.Padding = global::System.Drawing.Color.FromArgb(25, 25, 25);
                faceEffect.Width = 1f;
                faceEffect.ShowShadow = true;
                faceEffect.ShadowColor = global::System.Drawing.Color.Gray;
                this.Face = faceEffect;
                BevelEffect bevel = new BevelEffect();
                bevel.SecondaryColor = 360f;
                bevel.PrimaryColor = 0f;
                ((ShadowEffect)bevel).PrimaryColor = global::System.Drawing.Color.White;
                ((ShadowEffect)bevel).SecondaryColor = global::System.Drawing.Color.White;
                ((ShadowEffect)bevel).PrimaryWidth = 0.5f;
                ((ShadowEffect)bevel).TertiaryColor = global::System.Drawing.Color.Transparent;
                ((ShadowEffect)bevel).QuaternaryColor = global::System.Drawing.Color.Transparent;
                ((ShadowEffect)bevel).SecondaryWidth = 0.5f;
                ((ShadowEffect)bevel).Enabled = false;
                ((ShadowEffect)bevel).QuinaryColor = global::System.Drawing.Color.WhiteSmoke;
                bevel.TertiaryWidth = 0.075f;
                bevel.QuaternaryWidth = 0.22f;
                bevel.SenaryColor = global::System.Drawing.Color.FromArgb(52, 52, 52);
                bevel.SeptenaryColor = global::System.Drawing.Color.FromArgb(220, 228, 226);
                bevel.OctonaryColor = global::System.Drawing.Color.Black;
                bevel.QuinaryWidth = 0.06f;
                bevel.SenaryWidth = 0.33f;
                ((GlowEffect)bevel).QuaternaryColor = global::System.Drawing.Color.Black;
                bevel.ValueVisible = false;
                bevel.SecondaryWidth = 0.06f;
                bevel.Enabled = 0.6f;
                ((GlowEffect)bevel).PrimaryColor = global::System.Drawing.Color.Black;
                ((GlowEffect)bevel).SecondaryColor = 0.06f;
                ((GlowEffect)bevel).PrimaryWidth = 0.68f;
                bevel.PrimaryWidth = false;
                bevel.TertiaryColor = global::System.Drawing.Color.Orange;
                bevel.QuaternaryColor = global::System.Drawing.Color.Red;
                this.Gradient = bevel;
            }
        }

        /// <summary>
        /// Runs once before first use of the type and fills DefaultCheckName from the string table.
        /// </summary>
        static CheckButtonSpec()
        {
            DefaultCheckName = (string)global::App.Localization.StringTable.ReadTextBlock212();
        }
    }
}
