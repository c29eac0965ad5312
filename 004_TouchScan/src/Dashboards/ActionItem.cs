using System;
using System.Globalization;
using System.Xml;
using App.Gauges;
using App.Localization;

namespace Dashboards
{
    /// <summary>
    /// This class is responsible for encapsulating the action and the skin settings of a dashboard item.
    /// </summary>
    internal class ActionItem : StyleDefinition
    {
        #region Fields
        private ButtonAction action;
        private SkinSection skinSection;
        #endregion


        internal ActionItem()
            : this(new SkinSection())
        { }


        internal ActionItem(SkinSection section)
        {
            Label = section;
        }


        public ButtonAction Action
        {
            get { return action; }
            set { action = value; }
        }

        internal SkinSection Label
        {
            get
            {
                return skinSection;
            }
            set
            {
                skinSection = value;
            }
        }

        public override void SetStyle(SettingsBase style)
        {
            SkinSection gauge = style as SkinSection;
            if (gauge != null)
            {
                Label = gauge;
            }
            else
                throw new InvalidOperationException(StringTable.DecodeText1102());            
        }

        public override StyleDefinition Clone()
        {
            ActionItem toReturn = new ActionItem((SkinSection)Label.Clone())
            {
                Action = this.Action,
            };

            CopyTo(toReturn);

            return toReturn;
        }


        /// <summary>
        /// This method is responsible for converting the current properties into a serialized element.
        /// </summary>
        /// <param name="writer">The XmlWriter instance to be serialized into.</param>
        /// <param name="cultureInfo">The culture to serialize the properties based on.</param>
        public override void ToXml(XmlWriter writer, CultureInfo cultureInfo)
        {
            writer.WriteStartElement(StringTable.DecodeText1082());
            writer.WriteString(((int)Action).ToString(cultureInfo));
            writer.WriteEndElement();


            if (Label != null)
            {
                writer.WriteStartElement(StringTable.DecodeText1092());
                Label.WriteContent(writer, cultureInfo);
                writer.WriteEndElement();
            }
        }


        /// <summary>
        /// This method is responsible for reading the properties from an XmlNode object containing serialized values.
        /// </summary>
        /// <param name="xmlNode">The XmlNode containing the serialized values.</param>
        /// <param name="cultureInfo">The culture of the values contained in the XML element.</param>
        public override void FromXml(XmlNode xmlNode, CultureInfo cultureInfo)
        {
            int action;
            if (int.TryParse(xmlNode[StringTable.DecodeText1082()].InnerText, System.Globalization.NumberStyles.Integer, cultureInfo, out action))
            {
                this.Action = (ButtonAction)action;
            }

            //Non-required load
            System.Xml.XmlElement gaugeColorElement = xmlNode[StringTable.DecodeText1092()];

            if (gaugeColorElement != null)
            {
                if (Label == null)
                    Label = new SkinSection();

                Label.ReadContent(gaugeColorElement, cultureInfo);
            }
        }
    }
}
