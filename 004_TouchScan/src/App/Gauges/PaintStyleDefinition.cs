using System;
using App.Localization;

namespace App.Gauges
{

    /// <summary>
    /// Style definition that holds a paint style.
    /// </summary>
    class PaintStyleDefinition : StyleDefinition
    {
        /// <summary>
        /// Derived definitions cast this skin to their own skin types. Assign it through SetStyle,
        /// which checks the type.
        /// </summary>
        private StandardSkin Style_;

        /// <summary>
        /// Initializes a new instance of the <see cref="PaintStyleDefinition"/> class.
        /// </summary>
        internal PaintStyleDefinition(StandardSkin sty)
        {
            Style_ = sty;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PaintStyleDefinition"/> class.
        /// </summary>
        internal PaintStyleDefinition()
            : this(new StandardSkin())
        {
        }

        #region Instance Properties

        /// <summary>
        /// The setter accepts null. ToXml and FromXml handle a null Style, but Clone needs a
        /// non-null one.
        /// </summary>
        public StandardSkin Style
        {
            get
            {
                return (StandardSkin)Style_;
            }
            set
            {
                Style_ = value;
            }
        }
        #endregion Instance Properties

        #region Methods

        /// <summary>
        /// Sets the style.
        /// </summary>
        /// <param name="style">The style.</param>
        /// <exception cref="InvalidOperationException">Graphic Style Type Mis-match</exception>
        public override void SetStyle(SettingsBase style)
        {
            // Null also fails the as-check, so SetStyle never stores null.
            StandardSkin skin = style as StandardSkin;
            if (skin == null)
                throw new System.InvalidOperationException(StringTable.DecodeText39());

            Style = skin; ;
        }

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public override StyleDefinition Clone()
        {
            // The copy gets its own clone of the skin rather than sharing this one.
            PaintStyleDefinition copy = new PaintStyleDefinition((StandardSkin)Style.Clone());
            CopyTo(copy);
            return copy;
        }

        #region XML
        /// <summary>
        /// Writes the style to the specified XML writer.
        /// </summary>
        /// <param name="writer">The XML writer to write to.</param>
        /// <param name="cultureInfo">The culture information.</param>
        public override void ToXml(System.Xml.XmlWriter writer, System.Globalization.CultureInfo cultureInfo)
        {
            // With no Style, the skin element is left out entirely. FromXml then leaves Style as
            // it is.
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
        public override void FromXml(System.Xml.XmlNode xmlNode, System.Globalization.CultureInfo cultureInfo)
        {
            var styleNode = xmlNode[StringTable.DecodeText1092()];
            if (styleNode != null)
            {
                // A null Style is replaced with a fresh StandardSkin so the element's content has
                // somewhere to go. An existing Style is read into in place.
                if (Style == null)
                    Style = new StandardSkin();

                Style.ReadContent(styleNode, cultureInfo);
            }

            base.FromXml(xmlNode, cultureInfo);
        }
        #endregion XML
        #endregion Methods
    }
}
