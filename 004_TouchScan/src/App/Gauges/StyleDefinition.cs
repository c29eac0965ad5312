using App.Helpers;
using App.Localization;
using System;

namespace App.Gauges
{
    /// <summary>
    /// Base class of the gauge style definitions.
    /// </summary>
    abstract class StyleDefinition : IXmlPersistable
    {
        #region Events

        private EventHandler changed;

        /// <summary>
        /// Occurs when a property is changed.
        /// </summary>
        internal event EventHandler Changed
        {
            add
            {
                EventHandler f = changed;
                EventHandler curr;
                do
                {
                    curr = f;
                    EventHandler prop = curr + value;
                    f = System.Threading.Interlocked.CompareExchange(ref changed, prop, curr);
                }
                while (f != curr);
            }
            remove
            {
                EventHandler r = changed;
                EventHandler curr;
                do
                {
                    curr = r;
                    EventHandler re = curr - value;
                    r = System.Threading.Interlocked.CompareExchange(ref changed, re, curr);
                }
                while (r != curr);
            }
        }

        internal void RaiseChanged()
        {
            var t = changed;
            if (t != null)
                t(this, System.EventArgs.Empty);
        }

        #endregion Events

        #region Instance Variables

        private string label = string.Empty;

        private string caption = string.Empty;

        private ChartDirection direction = ChartDirection.One;

        #endregion Instance Variables

        #region Instance Properties

        /// <summary>
        /// Gets or sets the label.
        /// </summary>
        /// <value>
        /// The label.
        /// </value>
        internal string Label
        {
            get { return this.label; }
            set { this.label = value; }
        }

        /// <summary>
        /// Gets or sets the caption.
        /// </summary>
        /// <value>
        /// The caption.
        /// </value>
        internal string Caption
        {
            get { return caption; }
            set { caption = value; }
        }

        /// <summary>
        /// Gets or sets the direction.
        /// </summary>
        /// <value>
        /// The direction.
        /// </value>
        internal ChartDirection TextModeValue
        {
            get { return direction; }
            set { direction = value; }
        }

        /// <summary>
        /// Gets the text for the current direction.
        /// </summary>
        /// <value>
        /// The text for the current direction.
        /// </value>
        internal string CurrentText
        {
            get
            {
                switch (direction)
                {
                    default:
                        return StringTable.DecodeText0692();
                    case ChartDirection.One:
                        return StringTable.ReadTextBlock102();
                    case ChartDirection.Two:  
                        return StringTable.ReadTextBlock054();

                }
            }
        }

        #endregion

        #region Methods

        #region Instance Methods
        /// <summary>
        /// Sets the style.
        /// </summary>
        /// <param name="style">The style.</param>
        public abstract void SetStyle(SettingsBase style);

        /// <summary>
        /// Clones this instance.
        /// </summary>
        /// <returns></returns>
        public abstract StyleDefinition Clone();

        protected void CopyTo(StyleDefinition ofs)
        {
            ofs.Label = this.Label;
            ofs.caption = this.caption;
            ofs.TextModeValue = this.TextModeValue;

        }
        #endregion  Instance Methods

        #endregion Methods

        /// <summary>
        /// Writes the style to the specified XML writer.
        /// </summary>
        /// <param name="writer">The XML writer to write to.</param>
        /// <param name="cultureInfo">The culture information.</param>
        public virtual void ToXml(System.Xml.XmlWriter writer, System.Globalization.CultureInfo cultureInfo)
        {
            writer.WriteStartElement(StringTable.DecodeText40());
            writer.WriteString(((int)this.direction).ToString(cultureInfo));
            writer.WriteEndElement();

            writer.WriteStartElement(StringTable.DecodeText41());
            writer.WriteString(this.label);
            writer.WriteEndElement();

            writer.WriteStartElement(StringTable.DecodeText42());
            writer.WriteString(this.caption);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Reads the style from the specified XML node.
        /// </summary>
        /// <param name="xmlNode">The XML node to read.</param>
        /// <param name="cultureInfo">The culture information.</param>
        public virtual void FromXml(System.Xml.XmlNode xmlNode, System.Globalization.CultureInfo cultureInfo)
        {
            this.direction = (ChartDirection)int.Parse(
                xmlNode[StringTable.DecodeText40()].InnerText,
                cultureInfo);

            this.label = xmlNode[StringTable.DecodeText41()].InnerText;

            this.caption = xmlNode[StringTable.DecodeText42()].InnerText;
        }
    }
}
