/*
 * Extends the paint style with Caption (int), TextModeValue (bool), CurrentText (double),
 * NeedleWidth and Shape, each held in its own field. The first three hide same-named base members
 * that have other types. ToXml writes the base elements before its own, while FromXml reads its
 * own before the base ones. Clone copies the skin, these values, and the base fields through
 * CopyTo.
 */
using System.Xml;
using System.Globalization;
using System;
using App.Localization;

namespace App.Gauges
{
    class MeterStyleDefinition : PaintStyleDefinition
    {
        private double _start;
        private GraphType _graphType;
        #region Instance Variables

        /// <summary>
        /// Defaults are Caption 100, TextModeValue true and NeedleWidth 1.0, with CurrentText 0 and
        /// Shape the zero value of GraphType.
        /// </summary>
        private int _markersCount = 100;
        private bool _showEdgeCap = true;
        private double _width = 1.00;

        #endregion Instance Variables

        #region Constructors


        internal MeterStyleDefinition(ExtendedSkin style) : base(style) { }
        internal MeterStyleDefinition() : this(new ExtendedSkin()) { }
        #endregion Constructors

        #region Instance Properties

        internal new ExtendedSkin Label
        {
            get { return (ExtendedSkin)Style; }
        }

        /// <summary>
        /// Hides the string Caption of StyleDefinition; CopyTo and the base XML methods still work
        /// on the hidden string.
        /// </summary>
        internal new int Caption
        {
            get { return this._markersCount; }
            set { this._markersCount = value; }
        }

        internal new bool TextModeValue
        {
            get { return this._showEdgeCap; }
            set { this._showEdgeCap = value; }
        }

        internal new double CurrentText
        {
            get { return this._start; }
            set { this._start = value; }
        }

        internal double NeedleWidth
        {
            get { return this._width; }
            set { this._width = value; }
        }

        internal GraphType Shape
        {
            get { return this._graphType; }
            set { this._graphType = value; }
        }
        #endregion Instance Properties
        #region Methods


        public override void SetStyle(SettingsBase style)
        {
            // Only an ExtendedSkin is accepted; any other settings object throws and leaves Style
            // unchanged.
            ExtendedSkin skin = style as ExtendedSkin;
            if (skin == null)
                throw new System.InvalidOperationException(StringTable.DecodeText35());

            Style = skin;
        }

        public override void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            base.ToXml(writer, cultureInfo);

            writer.WriteStartElement(StringTable.DecodeText32());
            writer.WriteString(Caption.ToString(cultureInfo));
            writer.WriteEndElement();

            writer.WriteStartElement(StringTable.DecodeText33());
            // bool.ToString writes True or False, which bool.Parse accepts again in FromXml.
            writer.WriteString(TextModeValue.ToString());
            writer.WriteEndElement();

            writer.WriteStartElement(StringTable.ReadTextBlock221());
            writer.WriteString(CurrentText.ToString(cultureInfo));
            writer.WriteEndElement();

            writer.WriteStartElement(StringTable.ReadTextBlock222());
            writer.WriteString(NeedleWidth.ToString(cultureInfo));
            writer.WriteEndElement();

            writer.WriteStartElement(StringTable.DecodeText34());
            writer.WriteString(((int)Shape).ToString(cultureInfo));
            writer.WriteEndElement();

        }

        public override void FromXml(XmlNode xmlNode, CultureInfo cultureInfo)
        {
            // The first four elements are required: if one is missing the indexer returns null and
            // reading InnerText throws. Shape is optional and keeps its current value when absent.
            Caption = int.Parse(xmlNode[StringTable.DecodeText32()].InnerText, cultureInfo);
            TextModeValue = bool.Parse(xmlNode[StringTable.DecodeText33()].InnerText);
            CurrentText = double.Parse(xmlNode[StringTable.ReadTextBlock221()].InnerText, cultureInfo);
            NeedleWidth = double.Parse(xmlNode[StringTable.ReadTextBlock222()].InnerText, cultureInfo);

            var shapeNode = xmlNode[StringTable.DecodeText34()];
            if (shapeNode != null)
            {
                Shape = (GraphType)int.Parse(shapeNode.InnerText, cultureInfo);
            }

            base.FromXml(xmlNode, cultureInfo);
        }

        public override StyleDefinition Clone()
        {
            // The copy gets the object returned by Style.Clone rather than this instance's skin;
            // CopyTo then copies the base label, caption and direction.
            MeterStyleDefinition pCopy = new MeterStyleDefinition((ExtendedSkin)Style.Clone())
            {
                Caption = Caption,
                TextModeValue = TextModeValue,
                CurrentText = CurrentText,
                NeedleWidth = NeedleWidth,
                Shape = Shape,
            };

            CopyTo(pCopy);
            return pCopy;
        }
        #endregion Methods
    }
}
