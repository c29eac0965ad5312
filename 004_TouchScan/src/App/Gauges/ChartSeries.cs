/*
 * Holds one chart series' settings (a series kind, a time window, a second window value defaulting
 * to 100, and a ThemeSet style) on top of the shared StyleDefinition state, and moves them to and
 * from XML. ToXml writes three number elements, then an optional style element, then hands on to
 * the base class. FromXml reads the same element names back and also defers to the base last, so
 * both sides agree on the layout. Clone and SetStyle keep the style a ThemeSet.
 */
using App.Localization;
using System;
using System.Xml;

namespace App.Gauges
{
    internal class ChartSeries : StyleDefinition
    {
        private ChartScaleKind seriesType = ChartScaleKind.Unity;
        private double timeWindow;
        private ThemeSet style;
        private double miniMaxWindow = 100;

        internal ChartSeries(ThemeSet style)
        {
            this.style = style;
            // This sets the base class's TextModeValue, not the double of the same name declared
            // below, which hides it only when accessed through ChartSeries.
            base.TextModeValue = ChartDirection.One;
        }

        internal ChartSeries() : this(new ThemeSet())
        {
        }

        internal new ChartScaleKind Label
        {
            get => seriesType;
            set
            {
                // Values of zero or below are ignored and the previous kind stays, so a new series
                // keeps Unity until it is given a positive kind.
                if (value > 0)
                {
                    seriesType = value;
                }
            }
        }
        internal new double Caption
        {
            get => timeWindow;
            set => timeWindow = value;
        }

        internal new double TextModeValue
        {
            get => miniMaxWindow;
            set => miniMaxWindow = value;
        }

        public ThemeSet Style
        {
            get => style;
            set => style = value;
        }

        public override void SetStyle(SettingsBase style)
        {
            if (style is ThemeSet graphStyle)
            {
                Style = graphStyle;
            }
            else
            {
                // Any style other than a ThemeSet, including null, is refused with an exception
                // rather than ignored.
                throw new InvalidOperationException(StringTable.DecodeText53());
            }
        }

        public override StyleDefinition Clone()
        {
            // Style is cloned so the copy does not share the original's style, and it must be
            // non-null here because Clone is called on it directly. The initializer goes through
            // the Label setter, so the positive-only rule applies to the copy.
            var clone = new ChartSeries((ThemeSet)Style.Clone())
            {
                Label = Label,
                Caption = Caption,
                TextModeValue = TextModeValue
            };

            CopyTo(clone);

            return clone;
        }

        public override void ToXml(XmlWriter writer, System.Globalization.CultureInfo cultureInfo)
        {
            writer.WriteStartElement(StringTable.ReadTextBlock221());
            // Numbers are written with the caller's culture, so FromXml must be given the same
            // culture to parse them back.
            writer.WriteString(timeWindow.ToString(cultureInfo));
            writer.WriteEndElement();

            writer.WriteStartElement(StringTable.ReadTextBlock222());
            writer.WriteString(miniMaxWindow.ToString(cultureInfo));
            writer.WriteEndElement();

            writer.WriteStartElement(StringTable.DecodeText37());
            // The kind is stored as its integer value.
            writer.WriteString(((int)seriesType).ToString(cultureInfo));
            writer.WriteEndElement();

            if (Style != null)
            {
                writer.WriteStartElement(StringTable.DecodeText1092());
                Style.WriteContent(writer, cultureInfo);
                writer.WriteEndElement();
            }

            base.ToXml(writer, cultureInfo);
        }

        public override void FromXml(XmlNode xmlNode, System.Globalization.CultureInfo cultureInfo)
        {
            // Each of these three elements is looked up by name; if one is absent the indexer
            // yields null and reading InnerText throws.
            timeWindow = double.Parse(xmlNode[StringTable.ReadTextBlock221()].InnerText, cultureInfo);
            miniMaxWindow = double.Parse(xmlNode[StringTable.ReadTextBlock222()].InnerText, cultureInfo);
            seriesType = (ChartScaleKind)int.Parse(xmlNode[StringTable.DecodeText37()].InnerText, cultureInfo);

            var styleElement = xmlNode[StringTable.DecodeText1092()];

            // A missing style element leaves the current Style as it was, and an existing Style is
            // filled in place rather than replaced.
            if (styleElement != null)
            {
                if (Style == null)
                {
                    Style = new ThemeSet();
                }

                Style.ReadContent(styleElement, cultureInfo);
            }

            base.FromXml(xmlNode, cultureInfo);
        }
    }
}
