using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using App.Devices;

namespace ApplicationModel
{
    /// <summary>
    /// A freeze frame (mode 02): the values the modules stored when a code set, one group a PID, the code that stored
    /// the frame, and the stored codes read with it, as the OBD library decodes the answers
    /// </summary>
    internal class FreezeFrameData
    {
        internal const string ElementName = "FreezeFrame";
        private const string FrameElement = "Frame";
        private const int TriggerCodePid = 0x02;

        private readonly int frame;
        private readonly List<ResponseData> answers;
        private readonly DeviceStatus protocol;
        private readonly Dictionary<DeviceAddress, string> names;
        private readonly TroubleCodeResult troubleCodes;
        private readonly List<TroubleCodeReport> reports;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="frame">The frame's number</param>
        /// <param name="answers">The modules' answers to the frame's PID requests</param>
        /// <param name="protocol">The protocol the answers came on</param>
        /// <param name="names">The modules' names</param>
        /// <param name="troubleCodes">The stored codes read with the frame, or null</param>
        internal FreezeFrameData(int frame, IEnumerable<ResponseData> answers, DeviceStatus protocol, IDictionary<DeviceAddress, string> names, TroubleCodeResult troubleCodes)
        {
            this.frame = frame;
            this.answers = new List<ResponseData>(answers ?? new ResponseData[0]);
            this.protocol = protocol;
            this.names = names != null ? new Dictionary<DeviceAddress, string>(names) : new Dictionary<DeviceAddress, string>();
            this.troubleCodes = troubleCodes;
            reports = TroubleCodeReport.Decode(this.answers);
        }

        /// <summary>
        /// The values of the frame of every module, one group a PID: first the frame of the module whose code stored it (that
        /// code left out, as <see cref="GetTriggerCode"/> gives it), then each other module's frame led by its own code
        /// </summary>
        internal List<PidGroup> GetGroups()
        {
            List<PidGroup> groups = new List<PidGroup>();
            TroubleCodeReport trigger = GetTriggerReport();
            foreach (TroubleCodeReport report in reports.OrderBy(report => report != trigger))
            {
                foreach (ReadingGroup readings in report.Groups.OrderBy(readings => readings.FirstOrDefault()?.Parameter.Number != TriggerCodePid))
                {
                    ReadingBase first = readings.FirstOrDefault();
                    if (first == null || (first.Parameter.Number == TriggerCodePid && report == trigger))
                    {
                        continue;
                    }
                    groups.Add(new PidGroup(ObdPidKey.For(first.Parameter), PidReader.ToValues(readings)));
                }
            }
            return groups;
        }

        /// <summary>
        /// The code that stored the frame; null when no module tells one
        /// </summary>
        internal TroubleCode GetTriggerCode()
        {
            TroubleCodeReport report = GetTriggerReport();
            return report != null ? report.Code : null;
        }

        /// <summary>
        /// The frame of the first module that tells the code that stored it
        /// </summary>
        private TroubleCodeReport GetTriggerReport()
        {
            return reports.FirstOrDefault(item => item.CodeGroup != null && !item.Code.Equals(TroubleCode.NoCode));
        }

        /// <summary>
        /// The stored codes read with the frame; null when they were not read
        /// </summary>
        internal TroubleCodeResult GetTroubleCodes()
        {
            return troubleCodes;
        }

        /// <summary>
        /// Writes the answers the frame and its codes were decoded from
        /// </summary>
        internal void WriteXml(XmlWriter writer, CultureInfo culture)
        {
            writer.WriteStartElement(ElementName);
            ResponseXml.WriteProtocol(writer, protocol);
            writer.WriteAttributeString("Number", frame.ToString(CultureInfo.InvariantCulture));
            writer.WriteStartElement(FrameElement);
            ResponseXml.Write(writer, answers, names, culture);
            writer.WriteEndElement();
            if (troubleCodes != null)
            {
                troubleCodes.SaveState(writer, culture);
            }
            writer.WriteEndElement();
        }

        /// <summary>
        /// The frame written by <see cref="WriteXml"/> in or under <paramref name="node"/>; null when there is none
        /// </summary>
        internal static FreezeFrameData FromXml(XmlNode node, CultureInfo culture)
        {
            XmlNode element = ResponseXml.Find(node, ElementName);
            if (element == null)
            {
                return null;
            }
            int frame;
            int.TryParse(ResponseXml.Attribute(element, "Number"), NumberStyles.Integer, CultureInfo.InvariantCulture, out frame);
            Dictionary<DeviceAddress, string> names = new Dictionary<DeviceAddress, string>();
            List<ResponseData> answers = ResponseXml.Read(element[FrameElement], names, culture);
            return new FreezeFrameData(frame, answers, ResponseXml.ReadProtocol(element), names, TroubleCodeResult.LoadState(element, culture));
        }
    }

    /// <summary>
    /// Reads a freeze frame of the connected vehicle
    /// </summary>
    internal class FreezeFrameReader : ServiceReader
    {
        private const int RangeSize = 0x20;

        internal FreezeFrameReader(AppInfo owner)
            : base(owner)
        {
        }

        /// <summary>
        /// Reads freeze frame <paramref name="frame"/>: asks which PIDs it holds (02 00, 02 20, ...), reads them (three a
        /// request on CAN) and the stored codes
        /// </summary>
        internal FreezeFrameData ReadFreezeFrame(int frame)
        {
            List<ResponseData> supported = new List<ResponseData>();
            for (int range = 0; range < 0x100; range += RangeSize)
            {
                List<ResponseData> rangeAnswers = TryQuery(TroubleCodeReport.Request(range, (byte)frame));
                if (rangeAnswers.Count == 0)
                {
                    break;
                }
                supported.AddRange(rangeAnswers);
            }
            List<int> pids = TroubleCodeReport.SupportedPids(supported);
            List<ResponseData> answers = new List<ResponseData>();
            IEnumerable<ab.RequestInfo> requests = frame == 0
                ? TroubleCodeReport.Requests(pids, CodeLookup.IsCan(Protocol))
                : pids.Select(pid => TroubleCodeReport.Request(pid, (byte)frame));
            foreach (ab.RequestInfo request in requests)
            {
                answers.AddRange(TryQuery(request));
            }
            List<ResponseData> codes = TryQuery(CodeLookup.CodeRequest(TroubleCodeStatus.Stored));
            IDictionary<DeviceAddress, string> names = Names;
            return new FreezeFrameData(frame, answers, Protocol, names, new TroubleCodeResult(codes, null, Protocol, names, null));
        }
    }
}
