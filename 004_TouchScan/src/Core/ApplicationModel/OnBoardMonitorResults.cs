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
    /// A test result a results list shows: its name, value, limits and whether it passed
    /// </summary>
    internal interface ISPNResult
    {
        /// <summary>The test's name (results listed under their monitor)</summary>
        string GetTestResultOrName();

        /// <summary>The test's name with its monitor's (results listed together)</summary>
        string GetTestResultOrTestName();

        /// <summary>The measured value</summary>
        object GetValue();

        /// <summary>True when the test passed or has not run yet</summary>
        bool PassFailIndicator();

        /// <summary>The ids of the test</summary>
        string GetSeq();

        /// <summary>The limits of the test</summary>
        string GetMSValue();

        /// <summary>Pass, fail or not complete</summary>
        string GetStatus();
    }

    /// <summary>
    /// The on-board monitoring test results (mode 06) of every module, as the OBD library decodes them
    /// </summary>
    internal class OnBoardMonitorResults : IEnumerable<OnBoardMonitorResult>
    {
        internal const string ElementName = "OnBoardMonitoring";

        private readonly List<ResponseData> answers;
        private readonly DeviceStatus protocol;
        private readonly List<OnBoardMonitorResult> results;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="answers">The modules' answers to the 06 requests of the monitors (CAN) or tests</param>
        /// <param name="protocol">The protocol the answers came on</param>
        internal OnBoardMonitorResults(IEnumerable<ResponseData> answers, DeviceStatus protocol)
        {
            this.answers = new List<ResponseData>(answers ?? new ResponseData[0]);
            this.protocol = protocol;
            results = ReadingSequence.Decode(this.answers, protocol).Select(test => new OnBoardMonitorResult(test)).ToList();
        }

        internal int GetCount()
        {
            return results.Count;
        }

        public IEnumerator<OnBoardMonitorResult> GetEnumerator()
        {
            return results.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return results.GetEnumerator();
        }

        /// <summary>
        /// Writes the answers the results were decoded from
        /// </summary>
        internal void WriteXml(XmlWriter writer, CultureInfo culture)
        {
            writer.WriteStartElement(ElementName);
            ResponseXml.WriteProtocol(writer, protocol);
            ResponseXml.Write(writer, answers, null, culture);
            writer.WriteEndElement();
        }

        /// <summary>
        /// The results written by <see cref="WriteXml"/> in or under <paramref name="node"/>; null when there are none
        /// </summary>
        internal static OnBoardMonitorResults ReadXml(XmlNode node, CultureInfo culture)
        {
            XmlNode element = ResponseXml.Find(node, ElementName);
            return element == null ? null : new OnBoardMonitorResults(ResponseXml.Read(element, null, culture), ResponseXml.ReadProtocol(element));
        }
    }

    /// <summary>
    /// One on-board monitoring test: its monitor, value and limits, shown in the chosen units
    /// </summary>
    internal class OnBoardMonitorResult : ISPNResult
    {
        private readonly Instrument test;
        private ConfigDocument units;

        internal OnBoardMonitorResult(Instrument test)
        {
            this.test = test;
        }

        /// <summary>
        /// Shows the value and limits in the units of <paramref name="unitSystem"/>
        /// </summary>
        internal void ApplyUnits(ConfigDocument unitSystem)
        {
            units = unitSystem;
        }

        /// <summary>
        /// The monitor (CAN) or component the test belongs to
        /// </summary>
        internal string GetMonitorIdDisplayText()
        {
            return test.GroupName;
        }

        /// <summary>
        /// False while the test has not completed since the codes were cleared
        /// </summary>
        internal bool IsSupported()
        {
            return test.HasResult;
        }

        public string GetTestResultOrName()
        {
            return test.Title;
        }

        public string GetTestResultOrTestName()
        {
            return test.GroupName + ": " + test.Title;
        }

        public object GetValue()
        {
            if (!test.HasResult)
            {
                return Strings.TestNotCompleteText;
            }
            BandReading band = test as BandReading;
            if (band != null)
            {
                return Format(band.Band, band.Band.Value);
            }
            ThresholdReading threshold = (ThresholdReading)test;
            return ParameterFormatter.FormatNumber(threshold.Value);
        }

        public bool PassFailIndicator()
        {
            return !test.HasResult || test.IsValid;
        }

        public string GetSeq()
        {
            return test.TestCode;
        }

        public string GetMSValue()
        {
            BandReading band = test as BandReading;
            if (band != null)
            {
                return Strings.MinimumText + ": " + Format(band.Band, band.Band.Minimum) + ", " + Strings.MaximumText + ": " + Format(band.Band, band.Band.Maximum);
            }
            ThresholdReading threshold = (ThresholdReading)test;
            return (threshold.Bound == SensorBound.Minimum ? Strings.MinimumText : Strings.MaximumText) + ": " + ParameterFormatter.FormatNumber(threshold.Threshold);
        }

        public string GetStatus()
        {
            return test.ResultName;
        }

        /// <summary>
        /// A metric value of the band in the chosen unit of its unit group, with the unit's symbol
        /// </summary>
        private string Format(ToleranceBand band, double metricValue)
        {
            ItemIndex group = string.IsNullOrEmpty(band.Units) ? null
                : UnitGroupCatalog.BuildUnitGroups().FirstOrDefault(item => item.Conversions.First().Symbol == band.Units);
            if (group == null || units == null)
            {
                return ParameterFormatter.FormatValue(metricValue, band.Units);
            }
            UnitConversion unit = units[group];
            return ParameterFormatter.FormatValue(unit.Convert(metricValue), unit.Symbol);
        }

        public override string ToString()
        {
            return test.ToString();
        }
    }
}
