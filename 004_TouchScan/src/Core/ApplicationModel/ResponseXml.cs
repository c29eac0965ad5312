using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using App.Devices;

namespace ApplicationModel
{
    /// <summary>
    /// The answers of the vehicle's modules as a diagnostic result keeps them in XML: a saved result is decoded again by
    /// the OBD library from the very bytes the modules sent
    /// </summary>
    internal static class ResponseXml
    {
        private const string AnswerElement = "Answer";
        private const string ProtocolAttribute = "Protocol";

        /// <summary>
        /// Writes each answer as an element: the module's header and name, the mode, the time and the data bytes in hex
        /// </summary>
        internal static void Write(XmlWriter writer, IEnumerable<ResponseData> answers, IDictionary<DeviceAddress, string> names, CultureInfo culture)
        {
            if (answers == null)
            {
                return;
            }
            foreach (ResponseData answer in answers)
            {
                writer.WriteStartElement(AnswerElement);
                if (answer.Address != null)
                {
                    writer.WriteAttributeString("Module", answer.Address.Value.ToString("X3", CultureInfo.InvariantCulture));
                    writer.WriteAttributeString("Extension", answer.Address.Extension.ToString(CultureInfo.InvariantCulture));
                    string name;
                    if (names != null && names.TryGetValue(answer.Address, out name) && !string.IsNullOrEmpty(name))
                    {
                        writer.WriteAttributeString("Name", name);
                    }
                }
                writer.WriteAttributeString("Mode", answer.Mode.ToString("X2", CultureInfo.InvariantCulture));
                writer.WriteAttributeString("Time", answer.Timestamp.ToString("o", CultureInfo.InvariantCulture));
                writer.WriteString(Convert.ToHexString(answer.Data ?? new byte[0]));
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// The answers kept in the child elements of <paramref name="node"/>; the modules' names go into <paramref name="names"/>
        /// </summary>
        internal static List<ResponseData> Read(XmlNode node, IDictionary<DeviceAddress, string> names, CultureInfo culture)
        {
            List<ResponseData> answers = new List<ResponseData>();
            if (node == null)
            {
                return answers;
            }
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.NodeType != XmlNodeType.Element || child.Name != AnswerElement)
                {
                    continue;
                }
                DeviceAddress address = null;
                string module = Attribute(child, "Module");
                if (!string.IsNullOrEmpty(module))
                {
                    address = new DeviceAddress(ushort.Parse(module, NumberStyles.HexNumber, CultureInfo.InvariantCulture));
                    address.Extension = byte.Parse(Attribute(child, "Extension") ?? "0", CultureInfo.InvariantCulture);
                    string name = Attribute(child, "Name");
                    if (names != null && !string.IsNullOrEmpty(name))
                    {
                        names[address] = name;
                    }
                }
                byte mode = byte.Parse(Attribute(child, "Mode") ?? "0", NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                DateTime time;
                if (!DateTime.TryParse(Attribute(child, "Time"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out time))
                {
                    time = DateTime.MinValue;
                }
                answers.Add(new ResponseData(address, mode, Convert.FromHexString(child.InnerText.Trim()), time));
            }
            return answers;
        }

        /// <summary>
        /// Writes the protocol the answers were sent on (the decoders tell CAN answers by it)
        /// </summary>
        internal static void WriteProtocol(XmlWriter writer, DeviceStatus protocol)
        {
            writer.WriteAttributeString(ProtocolAttribute, protocol.ToString());
        }

        /// <summary>
        /// The protocol kept on <paramref name="node"/>; automatic (told by the answers' shape) when none is
        /// </summary>
        internal static DeviceStatus ReadProtocol(XmlNode node)
        {
            DeviceStatus protocol;
            return Enum.TryParse(Attribute(node, ProtocolAttribute), out protocol) ? protocol : DeviceStatus.Automatic;
        }

        /// <summary>
        /// The element named <paramref name="name"/>: <paramref name="node"/> itself or the first such element under it; null when there is none
        /// </summary>
        internal static XmlNode Find(XmlNode node, string name)
        {
            if (node == null)
            {
                return null;
            }
            if (node.Name == name)
            {
                return node;
            }
            foreach (XmlNode child in node.ChildNodes)
            {
                XmlNode found = Find(child, name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        internal static string Attribute(XmlNode node, string name)
        {
            XmlAttribute attribute = node?.Attributes?[name];
            return attribute?.Value;
        }

        /// <summary>
        /// A module's name for the decoders: its name from <paramref name="names"/>, else none (its header stands)
        /// </summary>
        internal static Func<DeviceAddress, string> NameOf(IDictionary<DeviceAddress, string> names)
        {
            return address =>
            {
                string name;
                return address != null && names != null && names.TryGetValue(address, out name) ? name : null;
            };
        }
    }
}
