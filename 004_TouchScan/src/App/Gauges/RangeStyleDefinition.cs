using System.Xml;
using System.Globalization;
using App.Localization;

namespace App.Gauges
{
    /// <summary>
    /// Circular Gauge Base Class Definition
    /// </summary>
    class RangeStyleDefinition : StyleDefinition
    {
        private double _range = 100.0;
        private double _minimum;
        #region Instance Variables

        private ButtonSpec Style_;
        private ChartScaleKind _guageReading = ChartScaleKind.Unity;

        #endregion Instance Variables
        /// <summary>
        /// Initializes a new instance of the <see cref="RangeStyleDefinition" /> class.
        /// </summary>
        internal RangeStyleDefinition(ButtonSpec pStyle)
        {
            Style_ = pStyle;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RangeStyleDefinition" /> class.
        /// </summary>
        internal RangeStyleDefinition()
            : this(new ButtonSpec())
        {
        }

        #region Instance Properties

        /// <summary>
        /// Gets or sets the type of the guage reading.
        /// </summary>
        /// <value>
        /// The type of the guage reading.
        /// </value>
        internal new ChartScaleKind Label
        {
            get { return _guageReading; }
            set
            {
                if (value > 0)
                    this._guageReading = value;
            }
        }

        /// <summary>
        /// Gets or sets the minimum.
        /// </summary>
        /// <value>
        /// The minimum.
        /// </value>
        internal new double Caption
        {
            get { return _minimum; }
            set { _minimum = value; }
        }

        /// <summary>
        /// Gets or sets the range.
        /// </summary>
        /// <value>
        /// The range.
        /// </value>
        internal new double TextModeValue
        {
            get { return _range; }
            set { _range = value; }
        }

        /// <summary>
        /// Gets the style associated with this control.
        /// </summary>
        /// <value>
        /// The style that contains all character and formatting settings.
        /// </value>
        public ButtonSpec Style
        {
            get
            {
                return (ButtonSpec)Style_;
            }
            set
            {
                Style_ = value;
            }
        }

        #endregion Instance Properties

        #region Instance Methods

        /// <summary>
        /// Sets the style.
        /// </summary>
        /// <param name="style">
        /// The style.
        /// </param>
        /// <exception cref="InvalidOperationException">
        /// Graphic Style Type Mis-match
        /// </exception>
        public override void SetStyle(SettingsBase style)
        {
            ButtonSpec buttonStyle = style as ButtonSpec;
            if (buttonStyle == null)
                throw new System.InvalidOperationException(StringTable.DecodeText38());

            Style = buttonStyle;
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns>
        /// </returns>
        public override StyleDefinition Clone()
        {
            RangeStyleDefinition copy = new RangeStyleDefinition((ButtonSpec)Style.Clone())
            {
                Label = Label,
                Caption = Caption,
                TextModeValue = TextModeValue
            };
            CopyTo(copy);

            return copy;
        }

        /// <summary>
        /// Writes the style to the specified XML writer.
        /// </summary>
        /// <param name="writer">The XML writer to write to.</param>
        /// <param name="cultureInfo">The culture information.</param>
        public override void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            
            writer.WriteStartElement(StringTable.ReadTextBlock221());
            writer.WriteString(_minimum.ToString(cultureInfo));
            writer.WriteEndElement();

            writer.WriteStartElement(StringTable.ReadTextBlock222());
            writer.WriteString(_range.ToString(cultureInfo));
            writer.WriteEndElement();

            writer.WriteStartElement(StringTable.DecodeText37());
            writer.WriteString(((int)this._guageReading).ToString(cultureInfo));
            writer.WriteEndElement();

            if (Style != null)
            {
                writer.WriteStartElement(StringTable.DecodeText1092());
                Style.WriteContent(writer, cultureInfo);
                writer.WriteEndElement();
            }
            base.ToXml(writer, cultureInfo);
        }

        /// <summary>
        /// Reads the style from the specified XML node.
        /// </summary>
        /// <param name="xmlNode">The XML node to read.</param>
        /// <param name="cultureInfo">The culture information.</param>
        public override void FromXml(XmlNode xmlNode, CultureInfo cultureInfo)
        {
            _minimum = double.Parse(xmlNode[StringTable.ReadTextBlock221()].InnerText, cultureInfo);
            _range = double.Parse(xmlNode[StringTable.ReadTextBlock222()].InnerText, cultureInfo);
            _guageReading = (ChartScaleKind)int.Parse(xmlNode[StringTable.DecodeText37()].InnerText, cultureInfo);
            var styleNode = xmlNode[StringTable.DecodeText1092()];
            if (styleNode != null)
            {
                if (Style == null)
                    Style = new ButtonSpec();

                Style.ReadContent(styleNode, cultureInfo);
            }

            base.FromXml(xmlNode, cultureInfo);
        }
        #endregion Instance Methods
    }
}
