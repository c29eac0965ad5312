using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using App.Devices;
using App.Localization;
using ApplicationModel;
using Reports;
using ValueFormatting;
using WelmeBex.Resources;
using WelmeBex.Resources.General;

namespace ReportExport
{
    /// <summary>
    /// A diagnostic report written out for the user to keep or share
    /// </summary>
    internal class FormattedReport
    {
        private readonly string text;

        internal FormattedReport(string text)
        {
            this.text = text;
        }

        /// <summary>
        /// The report as an HTML page
        /// </summary>
        internal string GetText()
        {
            return text;
        }
    }

    /// <summary>
    /// Writes a diagnostic report as an HTML page: one table a part of the report
    /// </summary>
    internal static class ReportFormatter
    {
        /// <summary>
        /// The report as a page
        /// </summary>
        /// <param name="report">The diagnostic report</param>
        /// <param name="productName">The application's name</param>
        /// <param name="version">The application's version</param>
        /// <param name="units">The unit system the values are shown in</param>
        internal static FormattedReport Create(Reports.DiagnosticReport report, string productName, string version, ConfigDocument units)
        {
            HtmlReport page = new HtmlReport(string.Format(StringTable.ReadTextBlock049(), productName));
            AddTable(page, null, new List<KeyValuePair<string, string>>
            {
                Row(Strings.VersionText, productName + " " + version),
                Row(Strings.VehicleText, VehicleName(report.GetVehicleId())),
                Row(Strings.TimeText, report.GetTimestamp().ToString(CultureInfo.CurrentCulture))
            });
            AddMonitorStatus(page, report.GetMonitorStatus());
            AddTroubleCodes(page, report.GetPendingResult());
            AddFreezeFrame(page, report.GetFreezeFrame());
            AddOxygenSensorTests(page, report.GetOxygenSensorTestResults());
            AddOnBoardMonitoring(page, report.GetOnBoardMonitorResults(), units);
            AddVehicleInformation(page, report.GetVehicleInfo());
            AddPidSnapshot(page, report.GetCustomPidFactory());
            return new FormattedReport(page.GetHtml());
        }

        private static void AddMonitorStatus(HtmlReport page, MonitorStatus status)
        {
            if (status == null)
            {
                return;
            }
            List<KeyValuePair<string, string>> rows = new List<KeyValuePair<string, string>>
            {
                Row(Strings.MILStatusText, status.GetStateText()),
                Row(Strings.DtcCountText, status.Count().ToString(CultureInfo.CurrentCulture))
            };
            foreach (TestResult monitor in status.GetMonitorStatus().GetTestResults())
            {
                rows.Add(Row(monitor.GetDisplayName(), !monitor.GetAvailable() ? Strings.NotSupportedText : monitor.GetComplete() ? Strings.CompleteText : Strings.NotCompleteText));
            }
            AddTable(page, Strings.MonitorTestsText, rows);
        }

        private static void AddTroubleCodes(HtmlReport page, TroubleCodeResult codes)
        {
            if (codes == null)
            {
                return;
            }
            List<KeyValuePair<string, string>> rows = new List<KeyValuePair<string, string>>();
            foreach (TroubleCode code in codes.GetTroubleCodes())
            {
                rows.Add(Row(code.Code, code.Description + " (" + ResourceUtilities.GetDescription(code.Status) + ", " + code.EcuName + ")"));
            }
            if (rows.Count == 0)
            {
                rows.Add(Row(Strings.TroubleCodesText, Strings.NoTroubleCodesText));
            }
            AddTable(page, Strings.TroubleCodesText, rows);
        }

        private static void AddFreezeFrame(HtmlReport page, FreezeFrameData frame)
        {
            if (frame == null)
            {
                return;
            }
            List<KeyValuePair<string, string>> rows = new List<KeyValuePair<string, string>>();
            TroubleCode trigger = frame.GetTriggerCode();
            if (trigger != null)
            {
                rows.Add(Row(trigger.Code, trigger.Description));
            }
            foreach (PidGroup group in frame.GetGroups())
            {
                AddValues(rows, group);
            }
            AddTable(page, Strings.FreezeFrameText, rows);
        }

        private static void AddOxygenSensorTests(HtmlReport page, OxygenSensorTestResults results)
        {
            if (results == null)
            {
                return;
            }
            List<KeyValuePair<string, string>> rows = new List<KeyValuePair<string, string>>();
            foreach (OxygenSensorResultGroup sensor in results.GetResults())
            {
                foreach (O2SensorDataRecord record in sensor.GetTestResults())
                {
                    rows.Add(Row(sensor.GetSensor().GetDisplayText() + ": " + record.GetO2SensorDataDescription(), record.GetValue() + " (" + record.GetMSValue() + ") " + record.GetStatus()));
                }
            }
            if (rows.Count == 0)
            {
                rows.Add(Row(Strings.OxygenSensorsMode05Text, Strings.OxygenSensorDataNotAvailableText));
            }
            AddTable(page, Strings.OxygenSensorsMode05Text, rows);
        }

        private static void AddOnBoardMonitoring(HtmlReport page, OnBoardMonitorResults results, ConfigDocument units)
        {
            if (results == null)
            {
                return;
            }
            List<KeyValuePair<string, string>> rows = new List<KeyValuePair<string, string>>();
            foreach (OnBoardMonitorResult result in results)
            {
                result.ApplyUnits(units);
                rows.Add(Row(result.GetTestResultOrTestName() + " (" + result.GetSeq() + ")", result.GetValue() + " (" + result.GetMSValue() + ") " + result.GetStatus()));
            }
            AddTable(page, Strings.OnBoardMonitoringMode06Text, rows);
        }

        private static void AddVehicleInformation(HtmlReport page, VehicleReport information)
        {
            if (information == null)
            {
                return;
            }
            List<KeyValuePair<string, string>> rows = new List<KeyValuePair<string, string>>();
            VehicleIdentity identity = information.GetVehicleIdentity();
            if (!string.IsNullOrEmpty(identity.GetVin()))
            {
                rows.Add(Row(Strings.VehicleIdentificationNumberText, identity.GetVin()));
            }
            foreach (CalibrationRecord record in identity.GetCalibrationIds())
            {
                rows.Add(Row(string.Format(StringTable.DecodeText053(), Strings.CalibrationIDText, record.GetModuleId()), record.GetValue()));
            }
            foreach (CalibrationRecord record in identity.GetCalibrationVerificationNumbers())
            {
                rows.Add(Row(string.Format(StringTable.DecodeText053(), Strings.CalibrationVerificationNumberText, record.GetModuleId()), record.GetValue()));
            }
            foreach (TrackingCounter counter in information.GetTrackingCounters())
            {
                rows.Add(Row(counter.GetDescription(), counter.GetValue().ToString(CultureInfo.CurrentCulture)));
            }
            AddTable(page, Strings.VehicleInformationMode09Text, rows);
        }

        private static void AddPidSnapshot(HtmlReport page, PidSnapshotList snapshot)
        {
            if (snapshot == null)
            {
                return;
            }
            List<KeyValuePair<string, string>> rows = new List<KeyValuePair<string, string>>();
            foreach (PidGroup group in snapshot)
            {
                AddValues(rows, group);
            }
            AddTable(page, Strings.PIDSnapshotText, rows);
        }

        private static void AddValues(List<KeyValuePair<string, string>> rows, PidGroup group)
        {
            foreach (PidValue value in group)
            {
                rows.Add(Row(value.GetKey().GetDescription(), ValueFormatter.FormatValue(value, true)));
            }
        }

        private static void AddTable(HtmlReport page, string caption, List<KeyValuePair<string, string>> rows)
        {
            if (!string.IsNullOrEmpty(caption))
            {
                page.Add(new HtmlLine("<h2>" + WebUtility.HtmlEncode(caption) + "</h2>"));
            }
            StringBuilder table = new StringBuilder("<table>");
            foreach (KeyValuePair<string, string> row in rows)
            {
                table.Append("<tr><td>").Append(WebUtility.HtmlEncode(row.Key ?? string.Empty)).Append("</td><td>")
                    .Append(WebUtility.HtmlEncode(row.Value ?? string.Empty).Replace(Environment.NewLine, "<br/>")).Append("</td></tr>");
            }
            table.Append("</table>");
            page.Add(new HtmlLine(table.ToString()));
        }

        private static KeyValuePair<string, string> Row(string name, string value)
        {
            return new KeyValuePair<string, string>(name, value);
        }

        private static string VehicleName(string vehicleId)
        {
            Sensors.Vehicle vehicle = string.IsNullOrEmpty(vehicleId) ? null : Sensors.DashboardRepository.GetVehicle(vehicleId);
            return vehicle != null ? vehicle.GetDisplayName() : string.Empty;
        }
    }
}
