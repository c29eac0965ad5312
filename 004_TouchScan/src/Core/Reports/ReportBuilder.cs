using System;
using System.Globalization;
using System.Net;
using App.Localization;
using ItemModels;
using WelmeBex.Resources;
using WelmeBex.Resources.General;

namespace Reports
{
    /// <summary>
    /// Writes the results of the performance tests as HTML pages to share
    /// </summary>
    internal static class ReportBuilder
    {
        /// <summary>
        /// The page of a quarter mile run's results: its date, the time and speed at each distance, the time to each speed
        /// </summary>
        /// <param name="version">Version of the application, written at the foot of the page</param>
        internal static HtmlReport CreateQuarterMileReport(EncapsulatedPerformanceResult result, string productName, string version)
        {
            var report = new HtmlReport(string.Format(StringTable.ReadTextBlock059(), productName));
            string unit = result.GetAccelerationMetricsAbbreviation();
            string headerStyle = GetHeaderStyle(result.GetTag());

            report.Add(new HtmlLine("<p>" + Encode(result.GetTestDate().ToLocalTime().ToString("g", CultureInfo.CurrentCulture)) + "</p>"));

            report.Add(new HtmlBlock("<table border=\"1\" cellpadding=\"4\" style=\"border-collapse:collapse\">"));
            report.Add(new HtmlLine(string.Format("<tr{0}><th>{1}</th><th>{2}</th><th>{3} ({4})</th></tr>", headerStyle, Encode(Strings.DistanceText), Encode(Strings.TimeText), Encode(Strings.SpeedText), Encode(unit))));
            foreach (PerformanceSpeedFeatureResult feature in result.GetOrderedSpeedFeatureResults())
            {
                report.Add(new HtmlLine(string.Format("<tr><td>{0}</td><td>{1}</td><td>{2}</td></tr>", Encode(ResourceUtilities.GetDescription(feature.GetSpeedFeatureType())), Encode(feature.GetDisplayText()), Encode(feature.GetEndSpeedInDisplayFormat()))));
            }
            report.Add(new HtmlBlock("</table>"));
            report.AddLineBreak();

            report.Add(new HtmlBlock("<table border=\"1\" cellpadding=\"4\" style=\"border-collapse:collapse\">"));
            report.Add(new HtmlLine(string.Format("<tr{0}><th>{1} ({2})</th><th>{3}</th></tr>", headerStyle, Encode(Strings.SpeedText), Encode(unit), Encode(Strings.TimeText))));
            foreach (PerformanceFeatureResult feature in result.GetOrderedPerformanceFeatureResults())
            {
                report.Add(new HtmlLine(string.Format("<tr><td>{0}</td><td>{1}</td></tr>", Encode(ResourceUtilities.GetDescription(feature.GetFeatureType())), Encode(feature.GetDisplayText()))));
            }
            report.Add(new HtmlBlock("</table>"));

            report.Add(new HtmlLine("<p>" + Encode(productName + " " + Strings.VersionText + " " + version) + "</p>"));
            return report;
        }

        /// <summary>
        /// The header rows are drawn in the colour the run was tagged with, when the tag is one ("#82C3FF")
        /// </summary>
        private static string GetHeaderStyle(string tag)
        {
            int rgb;
            if (tag != null && tag.Length == 7 && tag[0] == '#' && int.TryParse(tag.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out rgb))
            {
                return " style=\"background-color:" + tag + "\"";
            }
            return string.Empty;
        }

        private static string Encode(string text)
        {
            return WebUtility.HtmlEncode(text ?? string.Empty);
        }
    }
}
