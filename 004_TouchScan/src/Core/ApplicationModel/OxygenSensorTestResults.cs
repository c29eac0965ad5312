using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using App.Devices;
using WelmeBex.Resources.General;

namespace ApplicationModel
{
    /// <summary>
    /// The oxygen sensor monitoring test results (mode 05, not on CAN) of the vehicle, one group a sensor, as the OBD
    /// library decodes the answers
    /// </summary>
    internal class OxygenSensorTestResults
    {
        internal const string ElementName = "OxygenSensorTests";

        private readonly List<ResponseData> answers;
        private readonly List<OxygenSensorResultGroup> results;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="answers">The modules' answers to the 05 requests of each test and sensor</param>
        internal OxygenSensorTestResults(IEnumerable<ResponseData> answers)
        {
            this.answers = new List<ResponseData>(answers ?? new ResponseData[0]);
            results = ValueSpecification.Decode(this.answers)
                .GroupBy(result => result.Sensor)
                .OrderBy(group => group.Key)
                .Select(group => new OxygenSensorResultGroup(group.First().Description, group.Select(result => new O2SensorDataRecord(result))))
                .ToList();
        }

        /// <summary>
        /// The results of each sensor tested
        /// </summary>
        internal List<OxygenSensorResultGroup> GetResults()
        {
            return results;
        }

        /// <summary>
        /// Writes the answers the results were decoded from
        /// </summary>
        internal void WriteXml(XmlWriter writer, CultureInfo culture)
        {
            writer.WriteStartElement(ElementName);
            ResponseXml.Write(writer, answers, null, culture);
            writer.WriteEndElement();
        }

        /// <summary>
        /// The results written by <see cref="WriteXml"/> in or under <paramref name="node"/>; null when there are none
        /// </summary>
        internal static OxygenSensorTestResults ReadXml(XmlNode node, CultureInfo culture)
        {
            XmlNode element = ResponseXml.Find(node, ElementName);
            return element == null ? null : new OxygenSensorTestResults(ResponseXml.Read(element, null, culture));
        }
    }

    /// <summary>
    /// The test results of one oxygen sensor
    /// </summary>
    internal class OxygenSensorResultGroup
    {
        private readonly DiagnosticValue sensor;
        private readonly List<O2SensorDataRecord> records;

        internal OxygenSensorResultGroup(string location, IEnumerable<O2SensorDataRecord> records)
        {
            sensor = new DiagnosticValue(Strings.SensorText, location);
            this.records = new List<O2SensorDataRecord>(records);
        }

        /// <summary>
        /// The sensor: its bank and position ("Bank 1 Sensor 2")
        /// </summary>
        internal DiagnosticValue GetSensor()
        {
            return sensor;
        }

        internal List<O2SensorDataRecord> GetTestResults()
        {
            return records;
        }
    }

    /// <summary>
    /// One oxygen sensor test: what it measures, its value and limits, whether the value lies within them
    /// </summary>
    internal class O2SensorDataRecord
    {
        private readonly ValueSpecification result;

        internal O2SensorDataRecord(ValueSpecification result)
        {
            this.result = result;
        }

        /// <summary>
        /// What the test measures
        /// </summary>
        internal string GetO2SensorDataDescription()
        {
            return result.Name;
        }

        /// <summary>
        /// The measured value with its unit
        /// </summary>
        internal string GetValue()
        {
            return ParameterFormatter.FormatValue(result.Value, result.Units);
        }

        /// <summary>
        /// True when the value lies within the limits
        /// </summary>
        internal bool PassFailIndicator()
        {
            return result.IsInRange;
        }

        /// <summary>
        /// The test id
        /// </summary>
        internal string GetIndicatorRawValue()
        {
            return "TID $" + ((int)result.TestId).ToString("X2", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// The limits with their unit
        /// </summary>
        internal string GetMSValue()
        {
            return Strings.MinimumText + ": " + ParameterFormatter.FormatValue(result.Minimum, result.Units) + ", "
                + Strings.MaximumText + ": " + ParameterFormatter.FormatValue(result.Maximum, result.Units);
        }

        /// <summary>
        /// Pass or fail
        /// </summary>
        internal string GetStatus()
        {
            return result.IsInRange ? App.Strings.StringTable.ReadTextAt19852Len8() : App.Strings.StringTable.ReadTextAt33250Len8();
        }

        public override string ToString()
        {
            return result.ToString();
        }
    }

    /// <summary>
    /// Reads the oxygen sensor monitoring test results (mode 05) of the connected vehicle
    /// </summary>
    internal class Service05Reader : ServiceReader
    {
        private const int BankSensorsPid = 0x13;
        private const int QuadBankSensorsPid = 0x1D;

        internal Service05Reader(AppInfo owner)
            : base(owner)
        {
        }

        /// <summary>
        /// Reads each supported test of each oxygen sensor present; CAN vehicles report these tests in mode 06, so
        /// nothing is read on CAN
        /// </summary>
        internal OxygenSensorTestResults Read()
        {
            List<ResponseData> answers = new List<ResponseData>();
            if (!CodeLookup.IsCan(Protocol))
            {
                List<int> sensors = GetSensors();
                List<SensorTuningParameter> tests = ValueSpecification.SupportedTests(TryQuery(ValueSpecification.Request(0, sensors[0])));
                foreach (int sensor in sensors)
                {
                    foreach (SensorTuningParameter test in tests.Where(test => (int)test % 0x20 != 0))
                    {
                        answers.AddRange(TryQuery(ValueSpecification.Request((int)test, sensor)));
                    }
                }
            }
            return new OxygenSensorTestResults(answers);
        }

        /// <summary>
        /// The numbers of the oxygen sensors present (PID 13 or 1D); sensor 1 when the vehicle does not tell
        /// </summary>
        private List<int> GetSensors()
        {
            List<int> sensors = new List<int>();
            foreach (int pid in new[] { BankSensorsPid, QuadBankSensorsPid })
            {
                Parameter parameter = ParameterTable.Lookup(Parameter.Table, pid, 0);
                if (parameter == null || !Hub.Subscriptions.IsSupported(parameter) || sensors.Count > 0)
                {
                    continue;
                }
                try
                {
                    foreach (SeriesReading reading in Hub.Read(parameter).OfType<SeriesReading>())
                    {
                        sensors.AddRange(reading.GetPrimaryReadings().Select(location => location.Id));
                    }
                }
                catch (NoDataException)
                {
                }
            }
            if (sensors.Count == 0)
            {
                sensors.Add(1);
            }
            return sensors;
        }
    }
}
