using System.Collections.Generic;
using GeneralStrings = WelmeBex.Resources.General.Strings;

namespace App.Devices
{
    // SAE J1979 service $05, oxygen sensor monitoring test results (the older protocols; CAN reports them by $06).
    // Request: $05, test id, oxygen sensor number; answer: test id, sensor, value, minimum limit, maximum limit, a byte
    // each. Test ids $01-$04, $07 and $08 are voltages (0.005 V a bit), $05, $06, $09 and $0A times (0.004 s a bit);
    // the others are the manufacturer's, left unscaled. Sensor numbers $01-$10 are bank 1 sensor 1, bank 1 sensor 2 ...
    // bank 4 sensor 4, four sensors a bank.
    public partial class ValueSpecification
    {
        private int sensor;
        private string units;

        /// <summary>The test id.</summary>
        public SensorTuningParameter TestId => descriptor;

        /// <summary>What the test measures.</summary>
        public string Name => name;

        /// <summary>The oxygen sensor the test is of ("Bank 1 Sensor 2").</summary>
        public string Description => description;

        /// <summary>The oxygen sensor number ($01 bank 1 sensor 1 ... $10 bank 4 sensor 4).</summary>
        public int Sensor => sensor;

        public double Value => value;

        public double Minimum => min;

        public double Maximum => max;

        /// <summary>The unit symbol ("V", "sec"); empty for the manufacturer's tests.</summary>
        public string Units => units ?? string.Empty;

        /// <summary>True when the value lies within the limits.</summary>
        public bool IsInRange => inRange;

        /// <summary>The request of test <paramref name="testId"/> of oxygen sensor <paramref name="sensorNumber"/> ($00 asks which tests are supported).</summary>
        public static ab.RequestInfo Request(int testId, int sensorNumber)
        {
            return new ab.RequestInfo(0x05, (byte)testId, (byte)sensorNumber);
        }

        /// <summary>The tests the modules support, from the answers to test id $00.</summary>
        public static List<SensorTuningParameter> SupportedTests(IEnumerable<ResponseData> answers)
        {
            return ReadingSequence.SupportedTests(answers);
        }

        /// <summary>The oxygen sensor test results of the answers to $05 requests (the supported-test answers left out).</summary>
        public static List<ValueSpecification> Decode(IEnumerable<ResponseData> answers)
        {
            List<ValueSpecification> results = new List<ValueSpecification>();
            if (answers == null)
                return results;
            foreach (ResponseData answer in answers)
            {
                byte[] data = answer.Data;
                if (data == null || data.Length < 3 || data[0] % 0x20 == 0)
                    continue;
                int testId = data[0], number = data[1];
                double scale = testId <= 0x0A ? (testId == 0x05 || testId == 0x06 || testId == 0x09 || testId == 0x0A ? 0.004 : 0.005) : 1d;
                ParameterKind kind = testId > 0x0A ? ParameterKind.None : scale == 0.004 ? ParameterKind.Seconds : ParameterKind.Volts;
                double minimum = data.Length >= 5 ? data[3] : 0d, maximum = data.Length >= 5 ? data[4] : 0xFF;
                if (minimum == 0 && maximum == 0)
                    maximum = 0xFF;
                int bank = (number - 1) / 4 + 1, position = (number - 1) % 4 + 1;
                string location = number >= 1 && number <= 0x10 ? QuadSensorStatus.LocationText(bank, position) : string.Format(GeneralStrings.ComponentFormat, number);
                ValueSpecification result = new ValueSpecification((SensorTuningParameter)testId, location, data[2] * scale, minimum * scale, maximum * scale);
                result.sensor = number;
                result.units = kind == ParameterKind.None ? string.Empty : UnitCatalog.Lookup(kind)?.Symbol;
                results.Add(result);
            }
            return results;
        }

        /// <summary>"0.45 V (Minimum: 0 V, Maximum: 1.275 V)".</summary>
        public override string ToString()
        {
            return string.Format(GeneralStrings.BandFormat, ParameterFormatter.FormatValue(value, Units),
                GeneralStrings.MinimumText, ParameterFormatter.FormatValue(min, Units), GeneralStrings.MaximumText, ParameterFormatter.FormatValue(max, Units));
        }
    }
}
