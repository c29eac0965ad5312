using System.Collections.Generic;

namespace App.Items
{
    internal partial class DiagnosticReportFragment
    {
        private List<Sensors.StoredReport> storedReports;

        private sealed partial class ExportReportAction
        {
            public Reports.DiagnosticReport report;
        }

        private sealed partial class SaveReportAction
        {
            public Reports.DiagnosticReport report;
        }
    }
}
