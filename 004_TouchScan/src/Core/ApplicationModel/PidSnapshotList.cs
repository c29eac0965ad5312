using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using ValueModel;

namespace ApplicationModel
{
    /// <summary>
    /// The answers to a round of PID queries: a snapshot of the vehicle's supported PIDs, one group a PID
    /// </summary>
    internal class PidSnapshotList : List<PidGroup>
    {
        internal const string ElementName = "PidSnapshot";

        /// <summary>
        /// Writes each PID's values: the item of the PID and of each value, its time and metric value
        /// </summary>
        internal void WriteXml(XmlWriter writer, CultureInfo culture)
        {
            writer.WriteStartElement(ElementName);
            foreach (PidGroup group in this)
            {
                writer.WriteStartElement("Pid");
                writer.WriteAttributeString("Key", group.GetKey().GetName());
                foreach (PidValue value in group)
                {
                    writer.WriteStartElement("Value");
                    writer.WriteAttributeString("Key", value.GetKey().GetName());
                    writer.WriteAttributeString("Time", value.GetTime().ToString("o", CultureInfo.InvariantCulture));
                    writer.WriteString(value.GetValue().ToString("R", CultureInfo.InvariantCulture));
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// The snapshot written by <see cref="WriteXml"/> in or under <paramref name="node"/>, the items this
        /// application does not know left out; null when there is none
        /// </summary>
        internal static PidSnapshotList ReadXml(XmlNode node, CultureInfo culture)
        {
            XmlNode element = ResponseXml.Find(node, ElementName);
            if (element == null)
            {
                return null;
            }
            PidSnapshotList list = new PidSnapshotList();
            foreach (XmlNode pid in element.SelectNodes("Pid"))
            {
                ItemKey key = ItemRegistry.Find(ResponseXml.Attribute(pid, "Key"));
                if (key == null)
                {
                    continue;
                }
                List<PidValue> values = new List<PidValue>();
                foreach (XmlNode value in pid.SelectNodes("Value"))
                {
                    ItemKey valueKey = ItemRegistry.Find(ResponseXml.Attribute(value, "Key"));
                    DateTime time;
                    double number;
                    if (valueKey != null
                        && DateTime.TryParse(ResponseXml.Attribute(value, "Time"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out time)
                        && double.TryParse(value.InnerText, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
                    {
                        values.Add(new PidValue(valueKey, time, number));
                    }
                }
                list.Add(new PidGroup(key, values));
            }
            return list;
        }
    }
}
