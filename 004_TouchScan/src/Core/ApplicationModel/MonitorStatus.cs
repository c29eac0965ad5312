using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using App.Devices;
using WelmeBex.Resources.General;

namespace ApplicationModel
{
    /// <summary>
    /// The monitor status since trouble codes were cleared (mode 01 PID 01) of every module that answered: the MIL, the
    /// number of confirmed codes and the readiness of each monitor, as the OBD library decodes the answers
    /// </summary>
    internal class MonitorStatus
    {
        internal const string ElementName = "MonitorStatus";

        private readonly List<ResponseData> answers;
        private readonly Dictionary<DeviceAddress, string> names;
        private readonly Dictionary<DeviceAddress, TroubleReport> reports;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="answers">The modules' answers to 01 01</param>
        /// <param name="names">The modules' names</param>
        internal MonitorStatus(IEnumerable<ResponseData> answers, IDictionary<DeviceAddress, string> names)
        {
            this.answers = new List<ResponseData>(answers ?? new ResponseData[0]);
            this.names = names != null ? new Dictionary<DeviceAddress, string>(names) : new Dictionary<DeviceAddress, string>();
            reports = CodeLookup.DecodeMonitorStatus(this.answers);
        }

        /// <summary>
        /// True when a module commands the MIL on
        /// </summary>
        internal bool GetMILOn()
        {
            return reports.Values.Any(report => report.IsMilOn);
        }

        /// <summary>
        /// The number of confirmed emission related trouble codes of all modules
        /// </summary>
        internal int Count()
        {
            return reports.Values.Sum(report => report.TroubleCodeCount);
        }

        /// <summary>
        /// The MIL's state as shown: on or off
        /// </summary>
        internal string GetStateText()
        {
            return GetMILOn() ? Strings.OnText : Strings.OffText;
        }

        /// <summary>
        /// The number of confirmed codes as a line to show
        /// </summary>
        internal DiagnosticValue GetDtcCount()
        {
            return new DiagnosticValue(Strings.DtcCountText, Count().ToString(CultureInfo.CurrentCulture));
        }

        /// <summary>
        /// The monitors of the vehicle: each supported where a module supports it, complete where every module that
        /// supports it has completed it
        /// </summary>
        internal MonitorGroup GetMonitorStatus()
        {
            List<TestResult> monitors = new List<TestResult>();
            foreach (TroubleReport report in reports.Values)
            {
                int index = 0;
                foreach (ReadinessStatus status in report.Readiness.Monitors)
                {
                    TestResult monitor = new TestResult(status.Name, status.IsContinuous, status.IsAvailable, status.IsComplete);
                    if (index < monitors.Count)
                    {
                        monitors[index] = monitors[index].Merge(monitor);
                    }
                    else
                    {
                        monitors.Add(monitor);
                    }
                    index++;
                }
            }
            return new MonitorGroup(null, monitors);
        }

        /// <summary>
        /// The monitors of each module that answered
        /// </summary>
        internal List<MonitorGroup> GetSupportedMonitors()
        {
            List<MonitorGroup> groups = new List<MonitorGroup>();
            foreach (KeyValuePair<DeviceAddress, TroubleReport> report in reports)
            {
                string name;
                if (!names.TryGetValue(report.Key, out name) || string.IsNullOrEmpty(name))
                {
                    name = report.Key?.ToString();
                }
                groups.Add(new MonitorGroup(reports.Count > 1 ? name : null,
                    report.Value.Readiness.Monitors.Select(status => new TestResult(status.Name, status.IsContinuous, status.IsAvailable, status.IsComplete))));
            }
            return groups;
        }

        /// <summary>
        /// Whether the vehicle passes the readiness check of <paramref name="standard"/>
        /// </summary>
        /// <param name="standard">The readiness standard</param>
        /// <param name="notReadyMonitors">Set to the number of supported non-continuous monitors that have not completed</param>
        internal bool IsReadyByReadinessStandard(MonitorType standard, ref int notReadyMonitors)
        {
            notReadyMonitors = GetMonitorStatus().GetTestResults().Count(monitor => !monitor.IsContinuous() && monitor.GetAvailable() && !monitor.GetComplete());
            return reports.Count > 0 && notReadyMonitors <= standard.GetAllowedIncomplete();
        }

        /// <summary>
        /// Writes the answers the status was decoded from
        /// </summary>
        internal void ToXml(XmlWriter writer, CultureInfo culture)
        {
            writer.WriteStartElement(ElementName);
            ResponseXml.Write(writer, answers, names, culture);
            writer.WriteEndElement();
        }

        /// <summary>
        /// The status written by <see cref="ToXml"/> in or under <paramref name="node"/>; null when there is none
        /// </summary>
        internal static MonitorStatus FromXml(XmlNode node, CultureInfo culture)
        {
            XmlNode element = ResponseXml.Find(node, ElementName);
            if (element == null)
            {
                return null;
            }
            Dictionary<DeviceAddress, string> names = new Dictionary<DeviceAddress, string>();
            List<ResponseData> answers = ResponseXml.Read(element, names, culture);
            return new MonitorStatus(answers, names);
        }
    }

    /// <summary>
    /// The monitors of a module (or of the vehicle): its lines to show, the continuous and the non-continuous monitors
    /// </summary>
    internal class MonitorGroup : IEnumerable<DiagnosticValue>
    {
        private readonly string name;
        private readonly List<TestResult> monitors;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">The module's name; null for the vehicle or its only module</param>
        /// <param name="monitors">The monitors</param>
        internal MonitorGroup(string name, IEnumerable<TestResult> monitors)
        {
            this.name = name;
            this.monitors = new List<TestResult>(monitors);
        }

        /// <summary>
        /// The monitors, in the order of the status bytes
        /// </summary>
        internal List<TestResult> GetTestResults()
        {
            return monitors;
        }

        public IEnumerator<DiagnosticValue> GetEnumerator()
        {
            yield return new MonitorStatusByte(Caption(Strings.ContinuousMonitorsText), monitors.Where(monitor => monitor.IsContinuous()));
            yield return new MonitorStatusByte(Caption(Strings.NonContinuousMonitorsText), monitors.Where(monitor => !monitor.IsContinuous()));
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private string Caption(string text)
        {
            return string.IsNullOrEmpty(name) ? text : name + " - " + text;
        }
    }

    /// <summary>
    /// The readiness of one monitor: whether the vehicle supports it and whether it has completed
    /// </summary>
    internal class TestResult
    {
        private readonly string name;
        private readonly bool continuous;
        private readonly bool available;
        private readonly bool complete;

        internal TestResult(string name, bool continuous, bool available, bool complete)
        {
            this.name = name;
            this.continuous = continuous;
            this.available = available;
            this.complete = complete && available;
        }

        internal string GetDisplayName()
        {
            return name;
        }

        /// <summary>
        /// True for the monitors that run all the time (misfire, fuel system, comprehensive components)
        /// </summary>
        internal bool IsContinuous()
        {
            return continuous;
        }

        /// <summary>
        /// True when the vehicle supports the monitor
        /// </summary>
        internal bool GetAvailable()
        {
            return available;
        }

        /// <summary>
        /// True when the monitor has completed since the codes were cleared
        /// </summary>
        internal bool GetComplete()
        {
            return complete;
        }

        /// <summary>
        /// The same monitor as two modules report it: supported by either, complete when each that supports it completed it
        /// </summary>
        internal TestResult Merge(TestResult other)
        {
            bool mergedAvailable = available || other.available;
            bool mergedComplete = (!available || complete) && (!other.available || other.complete);
            return new TestResult(name, continuous, mergedAvailable, mergedComplete);
        }
    }
}
