using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using App.Devices;

namespace ApplicationModel
{
    /// <summary>
    /// The trouble codes read from the vehicle: the generic OBD-II codes of every module (modes 03, 07 and 0A), the codes
    /// of the enhanced modules asked for, and the monitor status read with them, as the OBD library decodes the answers
    /// </summary>
    internal class TroubleCodeResult
    {
        internal const string ElementName = "TroubleCodes";
        private const string GenericElement = "Generic";
        private const string EnhancedElement = "Enhanced";

        private readonly List<ResponseData> genericAnswers;
        private readonly List<ResponseData> enhancedAnswers;
        private readonly DeviceStatus protocol;
        private readonly Dictionary<DeviceAddress, string> names;
        private readonly MonitorStatus milStatus;
        private readonly TroubleCodeSummary summary;
        private readonly HashSet<TroubleCode> supplemental = new HashSet<TroubleCode>();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="genericAnswers">The modules' answers to the broadcast 03, 07 and 0A requests</param>
        /// <param name="enhancedAnswers">The enhanced modules' answers to the same requests sent to each</param>
        /// <param name="protocol">The protocol the answers came on</param>
        /// <param name="names">The modules' names</param>
        /// <param name="milStatus">The monitor status read with the codes, or null</param>
        internal TroubleCodeResult(IEnumerable<ResponseData> genericAnswers, IEnumerable<ResponseData> enhancedAnswers, DeviceStatus protocol, IDictionary<DeviceAddress, string> names, MonitorStatus milStatus)
        {
            this.genericAnswers = new List<ResponseData>(genericAnswers ?? new ResponseData[0]);
            this.enhancedAnswers = new List<ResponseData>(enhancedAnswers ?? new ResponseData[0]);
            this.protocol = protocol;
            this.names = names != null ? new Dictionary<DeviceAddress, string>(names) : new Dictionary<DeviceAddress, string>();
            this.milStatus = milStatus;
            List<TroubleCode> codes = CodeLookup.DecodeCodes(this.genericAnswers, protocol, ResponseXml.NameOf(this.names));
            foreach (TroubleCode code in CodeLookup.DecodeCodes(this.enhancedAnswers, protocol, ResponseXml.NameOf(this.names)))
            {
                if (!codes.Contains(code))
                {
                    codes.Add(code);
                    supplemental.Add(code);
                }
            }
            summary = TroubleCodeSummary.Create(codes, null);
        }

        /// <summary>
        /// Every code read, of every module and service
        /// </summary>
        internal TroubleCode[] GetTroubleCodes()
        {
            return summary.Codes;
        }

        internal int GetCodeCount()
        {
            return summary.Codes.Length;
        }

        /// <summary>
        /// The section <paramref name="code"/> is listed under
        /// </summary>
        internal TroubleCodeType GetCodeType(TroubleCode code)
        {
            bool enhanced = supplemental.Contains(code);
            switch (code.Status)
            {
                case TroubleCodeStatus.Pending:
                    return enhanced ? TroubleCodeType.PendingSupplemental : TroubleCodeType.Pending;
                case TroubleCodeStatus.Historical:
                    return TroubleCodeType.Historical;
                case TroubleCodeStatus.Permanent:
                    return enhanced ? TroubleCodeType.Historical : TroubleCodeType.Permanent;
                default:
                    return enhanced ? TroubleCodeType.PermanentSupplemental : TroubleCodeType.Permanent;
            }
        }

        internal int GetPermanentCount()
        {
            return Count(TroubleCodeType.Permanent);
        }

        internal int GetPendingCount()
        {
            return Count(TroubleCodeType.Pending);
        }

        internal int GetHistoricalCount()
        {
            return Count(TroubleCodeType.Historical);
        }

        /// <summary>
        /// The number of pending and confirmed codes of the enhanced modules
        /// </summary>
        internal int GetSupplementalCount()
        {
            return Count(TroubleCodeType.PendingSupplemental) + Count(TroubleCodeType.PermanentSupplemental);
        }

        /// <summary>
        /// The monitor status read with the codes (MIL, number of confirmed codes, monitors), or null
        /// </summary>
        internal MonitorStatus GetMilStatus()
        {
            return milStatus;
        }

        /// <summary>
        /// Writes the answers the codes were decoded from
        /// </summary>
        internal void SaveState(XmlWriter writer, CultureInfo culture)
        {
            writer.WriteStartElement(ElementName);
            ResponseXml.WriteProtocol(writer, protocol);
            writer.WriteStartElement(GenericElement);
            ResponseXml.Write(writer, genericAnswers, names, culture);
            writer.WriteEndElement();
            writer.WriteStartElement(EnhancedElement);
            ResponseXml.Write(writer, enhancedAnswers, names, culture);
            writer.WriteEndElement();
            if (milStatus != null)
            {
                milStatus.ToXml(writer, culture);
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// The codes written by <see cref="SaveState"/> in or under <paramref name="node"/>; null when there are none
        /// </summary>
        internal static TroubleCodeResult LoadState(XmlNode node, CultureInfo culture)
        {
            XmlNode element = ResponseXml.Find(node, ElementName);
            if (element == null)
            {
                return null;
            }
            Dictionary<DeviceAddress, string> names = new Dictionary<DeviceAddress, string>();
            List<ResponseData> generic = ResponseXml.Read(element[GenericElement], names, culture);
            List<ResponseData> enhanced = ResponseXml.Read(element[EnhancedElement], names, culture);
            return new TroubleCodeResult(generic, enhanced, ResponseXml.ReadProtocol(element), names, MonitorStatus.FromXml(element[MonitorStatus.ElementName], culture));
        }

        private int Count(TroubleCodeType type)
        {
            return summary.Codes.Count(code => GetCodeType(code) == type);
        }
    }
}
