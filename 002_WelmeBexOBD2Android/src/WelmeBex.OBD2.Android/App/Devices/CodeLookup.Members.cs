using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using WelmeBex.Resources;

namespace App.Devices
{
    // SAE J1979 services $03 (stored), $07 (pending) and $0A (permanent) trouble codes, $04 (clear) and PIDs $01/$41
    // (monitor status), decoded from the answers the session hands on (one ResponseData per module and message,
    // data after the answer's mode byte). A code is two bytes (SAE J2012): bits 15-14 the letter P/C/B/U,
    // bits 13-12 the first digit, bits 11-0 three hex digits. On CAN (ISO 15765-4) each answer starts with the
    // number of codes; the older protocols send three codes a message, padded with $0000.
    internal static partial class CodeLookup
    {
        private static readonly char[] letters = { 'P', 'C', 'B', 'U' };

        /// <summary>The vehicle's protocol, set by the session once known; Automatic (unknown) makes the decoders tell CAN answers by their shape.</summary>
        internal static DeviceStatus Protocol { get => status; set => status = value; }

        /// <summary>How many times a trouble code request is tried before it is given up.</summary>
        internal static int Retries { get => retries; set => retries = Math.Max(1, value); }

        /// <summary>Where a code's text comes from (a trouble code database: code to description, null when unknown); none by default.</summary>
        public static Func<string, string> DescriptionProvider { get; set; }

        /// <summary>Where a code's additional help text comes from (code to comment, null when none); none by default.</summary>
        public static Func<string, string> CommentProvider { get; set; }

        /// <summary>True for the ISO 15765-4 (CAN) protocols.</summary>
        internal static bool IsCan(DeviceStatus protocol)
        {
            return protocol >= DeviceStatus.ISO15765_4CAN_11_500;
        }

        /// <summary>The code as SAE J2012 writes it: "P0301" for $0301, "U0100" for $C100.</summary>
        public static string FormatCode(int number)
        {
            return letters[number >> 14 & 3] + (number & 0x3FFF).ToString("X4", CultureInfo.InvariantCulture);
        }

        /// <summary>The system of a code by its two high bits.</summary>
        internal static TroubleCodeType TypeOf(int number)
        {
            switch (number >> 14 & 3)
            {
                case 0: return TroubleCodeType.PowerTrain;
                case 1: return TroubleCodeType.Chassis;
                case 2: return TroubleCodeType.Body;
                default: return TroubleCodeType.Network;
            }
        }

        /// <summary>
        /// The component group of a generic (SAE controlled: P0xxx, P2xxx) powertrain code by its third character:
        /// 0-2 fuel and air metering, 3 ignition system or misfire, 4 auxiliary emission controls, 5 vehicle speed and
        /// idle control, 6 computer output circuit (P060x control modules), 7-9 transmission; null for any other code.
        /// </summary>
        internal static ObdComponentCategory? CategoryOf(int number)
        {
            int digit = number >> 12 & 0xF;
            if (digit != 0 && digit != 2)
                return null;
            switch (number >> 8 & 0xF)
            {
                case 0: case 1: case 2: return ObdComponentCategory.AirAndFuelMetering;
                case 3: return ObdComponentCategory.IgnitionSystem;
                case 4: return ObdComponentCategory.AdditionalEmissionControl;
                case 5: return ObdComponentCategory.SpeedAndIdleRegulation;
                case 6: return (number >> 4 & 0xF) == 0 ? ObdComponentCategory.ControlModules : ObdComponentCategory.ComputerOutputCircuit;
                case 7: case 8: case 9: return ObdComponentCategory.Transmission;
                default: return null;
            }
        }

        /// <summary>The status the codes of a service's answer have: $03 stored, $07 pending, $0A permanent.</summary>
        internal static TroubleCodeStatus StatusOf(byte mode)
        {
            switch (mode)
            {
                case 0x03: return TroubleCodeStatus.Stored;
                case 0x07: return TroubleCodeStatus.Pending;
                case 0x0A: return TroubleCodeStatus.Permanent;
                default: return TroubleCodeStatus.None;
            }
        }

        /// <summary>Bytes as hex pairs: "43 01 03 01".</summary>
        internal static string ToHexString(byte[] data)
        {
            if (data == null)
                return string.Empty;
            StringBuilder text = new StringBuilder(data.Length * 3);
            foreach (byte b in data)
            {
                if (text.Length > 0)
                    text.Append(' ');
                text.Append(b.ToString("X2", CultureInfo.InvariantCulture));
            }
            return text.ToString();
        }

        /// <summary>
        /// The code numbers of one answer to $03/$07/$0A. <paramref name="counted"/>: the answer starts with the number
        /// of codes (CAN); null tells it by the shape (a count byte makes the length odd). $0000 (padding) is no code.
        /// </summary>
        internal static List<ushort> DecodeNumbers(byte[] data, bool? counted)
        {
            List<ushort> numbers = new List<ushort>();
            if (data == null || data.Length == 0)
                return numbers;
            bool hasCount = counted ?? data.Length % 2 == 1;
            int start = hasCount ? 1 : 0;
            int end = hasCount ? Math.Min(data.Length, 1 + data[0] * 2) : data.Length;
            for (int i = start; i + 1 < end; i += 2)
            {
                ushort number = (ushort)(data[i] << 8 | data[i + 1]);
                if (number != 0)
                    numbers.Add(number);
            }
            return numbers;
        }

        /// <summary>
        /// The trouble codes of the answers to $03, $07 or $0A of every module, in the order they answered.
        /// <paramref name="names"/> gives a module's name (its ECU name from $09 $0A); without it the module's header stands.
        /// </summary>
        public static List<TroubleCode> DecodeCodes(IEnumerable<ResponseData> answers, DeviceStatus protocol, Func<DeviceAddress, string> names)
        {
            List<TroubleCode> codes = new List<TroubleCode>();
            if (answers == null)
                return codes;
            bool? counted = protocol == DeviceStatus.Automatic ? (bool?)null : IsCan(protocol);
            foreach (ResponseData answer in answers)
            {
                TroubleCodeStatus codeStatus = StatusOf(answer.Mode);
                string ecuName = NameOf(answer.Address, names);
                foreach (ushort number in DecodeNumbers(answer.Data, counted))
                    codes.Add(TroubleCode.Create(number, codeStatus, answer.Address, ecuName));
            }
            return codes;
        }

        /// <summary>The request that clears the trouble codes, freeze frames, test results and readiness of every module.</summary>
        public static ab.RequestInfo ClearRequest => new ab.RequestInfo(0x04);

        /// <summary>The request of a code service: $03 stored, $07 pending, $0A permanent.</summary>
        public static ab.RequestInfo CodeRequest(TroubleCodeStatus codeStatus)
        {
            return new ab.RequestInfo(codeStatus == TroubleCodeStatus.Pending ? (byte)0x07 : codeStatus == TroubleCodeStatus.Permanent ? (byte)0x0A : (byte)0x03);
        }

        /// <summary>
        /// The monitor status since codes were cleared of each module, from the answers to mode $01 PID $01:
        /// MIL state, number of confirmed codes and each monitor's supported and complete state.
        /// </summary>
        public static Dictionary<DeviceAddress, TroubleReport> DecodeMonitorStatus(IEnumerable<ResponseData> answers)
        {
            Dictionary<DeviceAddress, TroubleReport> reports = new Dictionary<DeviceAddress, TroubleReport>();
            foreach (KeyValuePair<DeviceAddress, ReadingBase> reading in DecodePid(answers, 0x01))
                if (reading.Value is MapReading map && !reports.ContainsKey(reading.Key))
                    reports.Add(reading.Key, map.Report);
            return reports;
        }

        // The first reading of each module's answer to mode $01 PID pid, decoded by the PID's table entry.
        private static IEnumerable<KeyValuePair<DeviceAddress, ReadingBase>> DecodePid(IEnumerable<ResponseData> answers, int pid)
        {
            if (answers == null)
                yield break;
            foreach (ResponseData answer in answers)
            {
                byte[] data = answer.Data;
                if (data == null || data.Length < 2 || data[0] != pid)
                    continue;
                ReadingGroup group = DecodeValue(pid, data, 1, data.Length - 1, answer);
                if (group == null)
                    continue;
                foreach (ReadingBase reading in group)
                {
                    yield return new KeyValuePair<DeviceAddress, ReadingBase>(answer.Address, reading);
                    break;
                }
            }
        }

        /// <summary>
        /// The readings of PID <paramref name="pid"/> from <paramref name="count"/> bytes at <paramref name="index"/>, by the
        /// PID's mode $01 decoder (PID $02, the code that stored a freeze frame, as a <see cref="NamedReading"/>); null when
        /// the PID has no decoder or too few bytes.
        /// </summary>
        internal static ReadingGroup DecodeValue(int pid, byte[] data, int index, int count, ResponseData answer)
        {
            if (pid == 0x02)
            {
                if (count < 2)
                    return null;
                int number = data[index] << 8 | data[index + 1];
                TroubleCode code = number == 0 ? TroubleCode.NoCode : TroubleCode.Create((ushort)number, TroubleCodeStatus.Stored, answer.Address, NameOf(answer.Address, null));
                return new ReadingGroup(new NamedReading(Parameter.Table.Parameter2Slot0, answer.Timestamp, code));
            }
            int length = LengthOf(pid);
            SampleFactoryBase factory = length > 0 ? ParameterTable.Lookup(Parameter.Table, pid, 0).SampleFactory : null;
            if (factory == null || count < length)
                return null;
            byte[] value = new byte[length];
            Array.Copy(data, index, value, 0, value.Length);
            try
            {
                return factory.DecodeSample(value, answer.Timestamp, answer);
            }
            catch (InvalidResponseException)
            {
                return null;
            }
        }

        /// <summary>The number of data bytes of mode $01 PID <paramref name="pid"/>; 0 when it is not known.</summary>
        internal static int LengthOf(int pid)
        {
            // $02 (the code of the frame) has no decoder.
            if (pid == 0x02)
                return 2;
            ComputedParameter parameter = ParameterTable.Lookup(Parameter.Table, pid, 0);
            return parameter?.SampleFactory?.Length ?? 0;
        }

        /// <summary>A module's name: the one <paramref name="names"/> gives, else its header ("7E8").</summary>
        internal static string NameOf(DeviceAddress address, Func<DeviceAddress, string> names)
        {
            string name = names?.Invoke(address);
            return string.IsNullOrEmpty(name) ? address?.ToString() ?? string.Empty : name;
        }

        /// <summary>The text of an enum value's description attribute.</summary>
        internal static string Describe(Enum value)
        {
            return ResourceUtilities.GetDescription(value);
        }
    }
}
