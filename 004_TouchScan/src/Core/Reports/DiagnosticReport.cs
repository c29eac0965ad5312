using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Xml;
using ApplicationModel;

namespace Reports
{
    /// <summary>
    /// A diagnostic report of a vehicle: its monitor status, trouble codes, freeze frame, oxygen sensor and on-board
    /// monitoring tests, vehicle information and a snapshot of its PIDs, as read at one time; kept with the vehicle's
    /// reports as XML
    /// </summary>
    internal class DiagnosticReport
    {
        private const string ElementName = "DiagnosticReport";
        private const string VehicleIdAttribute = "VehicleId";
        private const string TimestampAttribute = "Timestamp";

        private string vehicleId;
        private DateTime timestamp;
        private bool available;
        private bool stored;
        private MonitorStatus monitorStatus;
        private TroubleCodeResult troubleCodes;
        private FreezeFrameData freezeFrame;
        private OxygenSensorTestResults oxygenSensorTestResults;
        private OnBoardMonitorResults onBoardMonitorResults;
        private VehicleReport vehicleInfo;
        private PidSnapshotList pidSnapshot;

        internal string GetVehicleId()
        {
            return vehicleId;
        }

        /// <summary>
        /// The vehicle the report is of (its identifier in the vehicle store)
        /// </summary>
        internal void SetVehicleId(string id)
        {
            vehicleId = id;
        }

        /// <summary>
        /// When the report was completed
        /// </summary>
        internal DateTime GetTimestamp()
        {
            return timestamp;
        }

        internal void SetTimestamp(DateTime time)
        {
            timestamp = time;
        }

        /// <summary>
        /// True once every part of the report was read (or the report was loaded)
        /// </summary>
        internal bool IsAvailable()
        {
            return available;
        }

        internal void SetAvailable(bool isAvailable)
        {
            available = isAvailable;
        }

        /// <summary>
        /// True when the report is kept with the vehicle's reports
        /// </summary>
        internal bool IsStored()
        {
            return stored;
        }

        internal void SetStored(bool isStored)
        {
            stored = isStored;
        }

        internal MonitorStatus GetMonitorStatus()
        {
            return monitorStatus;
        }

        internal void SetMonitorStatus(MonitorStatus status)
        {
            monitorStatus = status;
        }

        /// <summary>
        /// The trouble codes
        /// </summary>
        internal TroubleCodeResult GetPendingResult()
        {
            return troubleCodes;
        }

        internal void SetPendingResult(TroubleCodeResult codes)
        {
            troubleCodes = codes;
        }

        internal FreezeFrameData GetFreezeFrame()
        {
            return freezeFrame;
        }

        internal void SetFreezeFrame(FreezeFrameData frame)
        {
            freezeFrame = frame;
        }

        internal OxygenSensorTestResults GetOxygenSensorTestResults()
        {
            return oxygenSensorTestResults;
        }

        internal void SetOxygenSensorTestResults(OxygenSensorTestResults results)
        {
            oxygenSensorTestResults = results;
        }

        internal OnBoardMonitorResults GetOnBoardMonitorResults()
        {
            return onBoardMonitorResults;
        }

        internal void SetOnBoardMonitorResults(OnBoardMonitorResults results)
        {
            onBoardMonitorResults = results;
        }

        /// <summary>
        /// The vehicle information (mode 09)
        /// </summary>
        internal VehicleReport GetVehicleInfo()
        {
            return vehicleInfo;
        }

        internal void SetVehicleInfo(VehicleReport report)
        {
            vehicleInfo = report;
        }

        /// <summary>
        /// The snapshot of the vehicle's PIDs
        /// </summary>
        internal PidSnapshotList GetCustomPidFactory()
        {
            return pidSnapshot;
        }

        internal void SetCustomPidFactory(PidSnapshotList snapshot)
        {
            pidSnapshot = snapshot;
        }

        /// <summary>
        /// Writes the report as XML (each part as the answers it was decoded from) to <paramref name="stream"/>, which stays open
        /// </summary>
        internal void Write(Stream stream)
        {
            CultureInfo culture = CultureInfo.InvariantCulture;
            XmlWriterSettings settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), CloseOutput = false };
            using (XmlWriter writer = XmlWriter.Create(stream, settings))
            {
                writer.WriteStartElement(ElementName);
                if (vehicleId != null)
                {
                    writer.WriteAttributeString(VehicleIdAttribute, vehicleId);
                }
                writer.WriteAttributeString(TimestampAttribute, timestamp.ToString("o", culture));
                monitorStatus?.ToXml(writer, culture);
                troubleCodes?.SaveState(writer, culture);
                freezeFrame?.WriteXml(writer, culture);
                oxygenSensorTestResults?.WriteXml(writer, culture);
                onBoardMonitorResults?.WriteXml(writer, culture);
                vehicleInfo?.WriteVehicleInfo(writer, culture);
                pidSnapshot?.WriteXml(writer, culture);
                writer.WriteEndElement();
            }
        }

        /// <summary>
        /// Reads a report written by <see cref="Write"/>
        /// </summary>
        /// <param name="stream">The report's XML</param>
        /// <param name="selectedVehicleId">The vehicle the report is taken for when the report does not name one</param>
        internal static DiagnosticReport Read(Stream stream, string selectedVehicleId)
        {
            CultureInfo culture = CultureInfo.InvariantCulture;
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(stream);
            XmlElement root = document.DocumentElement;
            if (root == null || root.Name != ElementName)
            {
                throw new FormatException(ElementName);
            }
            DiagnosticReport report = new DiagnosticReport();
            string id = root.GetAttribute(VehicleIdAttribute);
            report.SetVehicleId(string.IsNullOrEmpty(id) ? selectedVehicleId : id);
            DateTime time;
            if (DateTime.TryParse(root.GetAttribute(TimestampAttribute), culture, DateTimeStyles.RoundtripKind, out time))
            {
                report.SetTimestamp(time);
            }
            report.SetMonitorStatus(MonitorStatus.FromXml(root[MonitorStatus.ElementName], culture));
            report.SetPendingResult(TroubleCodeResult.LoadState(root[TroubleCodeResult.ElementName], culture));
            report.SetFreezeFrame(FreezeFrameData.FromXml(root[FreezeFrameData.ElementName], culture));
            report.SetOxygenSensorTestResults(OxygenSensorTestResults.ReadXml(root[OxygenSensorTestResults.ElementName], culture));
            report.SetOnBoardMonitorResults(OnBoardMonitorResults.ReadXml(root[OnBoardMonitorResults.ElementName], culture));
            report.SetVehicleInfo(VehicleReport.ReadVehicleInfo(root[VehicleReport.ElementName], culture));
            report.SetCustomPidFactory(PidSnapshotList.ReadXml(root[PidSnapshotList.ElementName], culture));
            report.SetAvailable(true);
            return report;
        }
    }
}
