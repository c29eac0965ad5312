using System.Collections.Generic;
using System.Linq;

namespace App.Devices
{
    // SAE J1979 service $06, on-board monitoring test results. On CAN a request names an OBD monitor id (MID $00, $20...
    // ask which are supported); the answer lists the monitor's tests (BandReading). On the older protocols a request
    // names a test id (TID $00 asks which are supported); the answer has one message a component (ThresholdReading).
    public partial class ReadingSequence
    {
        /// <summary>True when every test has completed since codes were cleared.</summary>
        public bool IsComplete { get => isComplete; private set => isComplete = value; }

        public int Count => readings.Count;

        public Instrument this[int index] => readings[index];

        /// <summary>The tests that ran and failed.</summary>
        public IEnumerable<Instrument> Failed => readings.Where(reading => reading.HasResult && !reading.IsValid);

        /// <summary>The request of monitor (CAN) or test (older protocols) <paramref name="id"/>.</summary>
        public static ab.RequestInfo Request(int id)
        {
            return new ab.RequestInfo(0x06, (byte)id);
        }

        /// <summary>The monitors (MIDs) the modules support, from the CAN answers to MIDs $00, $20, ...; the range MIDs ($20, $40...) stand for "more to ask".</summary>
        public static List<ObdMonitorId> SupportedMonitors(IEnumerable<ResponseData> answers)
        {
            SortedSet<ObdMonitorId> monitors = new SortedSet<ObdMonitorId>();
            foreach (byte[] bitmap in Bitmaps(answers))
                foreach (ObdMonitorId monitor in FlagDecoder<ObdMonitorId>.DecodeRaw(Flags(bitmap), bitmap[0]))
                    monitors.Add(monitor);
            return monitors.ToList();
        }

        /// <summary>The tests (TIDs) the modules support, from the answers to TID $00 on the older protocols.</summary>
        public static List<SensorTuningParameter> SupportedTests(IEnumerable<ResponseData> answers)
        {
            SortedSet<SensorTuningParameter> tests = new SortedSet<SensorTuningParameter>();
            foreach (byte[] bitmap in Bitmaps(answers))
                foreach (SensorTuningParameter test in ProtocolDecoder.DecodeRaw(Flags(bitmap), bitmap[0]))
                    tests.Add(test);
            return tests.ToList();
        }

        /// <summary>The test results of the answers to $06 requests of every module, the supported-id answers left out.</summary>
        public static ReadingSequence Decode(IEnumerable<ResponseData> answers, DeviceStatus protocol)
        {
            List<Instrument> readings = new List<Instrument>();
            if (answers != null)
                foreach (ResponseData answer in answers)
                {
                    byte[] data = answer.Data;
                    if (data == null || data.Length < 5 || IsBitmap(data))
                        continue;
                    bool can = protocol == DeviceStatus.Automatic ? data.Length >= 9 && data.Length % 9 == 0 : CodeLookup.IsCan(protocol);
                    if (can)
                        BandReading.Decode(data, readings);
                    else
                        ThresholdReading.Decode(data, readings);
                }
            return new ReadingSequence(readings.All(reading => reading.HasResult), readings);
        }

        // An answer to supported-ids requests: id $00, $20, ... and four bitmap bytes, for each id asked (CAN asks up to
        // six at once); the older protocols may put a component id byte before the bitmap.
        private static bool IsBitmap(byte[] data)
        {
            if (data.Length == 6)
                return data[0] % 0x20 == 0;
            if (data.Length % 5 != 0)
                return false;
            for (int i = 0; i < data.Length; i += 5)
                if (data[i] % 0x20 != 0)
                    return false;
            return true;
        }

        private static IEnumerable<byte[]> Bitmaps(IEnumerable<ResponseData> answers)
        {
            if (answers == null)
                yield break;
            foreach (ResponseData answer in answers)
            {
                byte[] data = answer.Data;
                if (data == null || data.Length < 5 || !IsBitmap(data))
                    continue;
                if (data.Length == 6)
                    yield return data;
                else
                    for (int i = 0; i < data.Length; i += 5)
                        yield return data.Skip(i).Take(5).ToArray();
            }
        }

        // The four bitmap bytes at the end of a supported-ids answer.
        private static uint Flags(byte[] data)
        {
            int i = data.Length - 4;
            return (uint)(data[i] << 24 | data[i + 1] << 16 | data[i + 2] << 8 | data[i + 3]);
        }
    }
}
