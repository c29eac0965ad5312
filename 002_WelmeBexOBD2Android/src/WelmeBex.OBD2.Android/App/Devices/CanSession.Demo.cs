using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using ab;
using ad;
using o;
using Obd.Documents;

namespace App.Devices
{
    //////////////////////////////////////////////////////////////////////////////
    //
    //	The demo vehicle: one engine module on ISO 15765-4 CAN (11 bit, 500 kbaud)
    //	answering from the data above, with no adapter or device at all. Live
    //	values sweep between their limits as time goes; clearing the codes (mode
    //	04) turns the MIL off and empties the stored codes and freeze frame.
    //
    internal partial class CanSession
    {
        private const string DemoName = "Demo vehicle";
        private readonly AdapterConfig adapter = new AdapterConfig();

        /// <summary>The demo's module: the physical answer address of its request address.</summary>
        private DeviceAddress ResponseAddress => new DeviceAddress((ushort)(filters.EcuAddress.Value + 8));

        internal override int PortNumber => 0;

        internal override int ReadTimeoutMs => readTimeout;

        internal override int WriteTimeoutMs => writeTimeout;

        internal override string DeviceName => DemoName;

        internal override IList<DeviceAddress> Modules
        {
            get { return IsOpen && state.Status == filters.Protocol ? new[] { ResponseAddress } : new DeviceAddress[0]; }
        }

        internal override AdapterConfig Adapter => adapter;

        internal override DeviceStatus? GetLastStatus()
        {
            return IsOpen && state.Status == filters.Protocol ? filters.Protocol : (DeviceStatus?)null;
        }

        internal override void SetStatus(DeviceStatus iProtocol)
        {
            state.Status = iProtocol == DeviceStatus.Automatic ? filters.Protocol : iProtocol;
            adapter.Protocol = GetLastStatus();
            adapter.IsAutomatic = iProtocol == DeviceStatus.Automatic;
        }

        internal override Request CreateRequest(RequestInfo request, DeviceAddress newMonitorData)
        {
            return new KindedRequest(request, newMonitorData, KindedRequest.KindOf(request));
        }

        internal override void Initialize(TransportType transportType, Message message, SessionOptions sessionOptions)
        {
            Options = sessionOptions ?? new SessionOptions();
            transport.TransportType = transportType;
        }

        internal override void Connect()
        {
            lock (syncRoot)
            {
                transport.ResetCancel();
                for (ProgressStage stage = ProgressStage.Stage1; stage <= ProgressStage.Stage5; stage++)
                    if (!Submit(stage))
                        throw new ConnectCanceledException();
                state.Pending = false;
                adapter.Identity = DemoName;
                Reader = FrameReader.Demo;
                SetOpen(true);
                IsReady = true;
            }
        }

        internal override void Start()
        {
            lock (syncRoot)
            {
                if (!IsOpen)
                    throw new NotConnectedException();
                if (!Submit(ProgressStage.Stage6))
                    throw new ConnectCanceledException();
                bool idsUpdated, requestIdUpdated;
                if (!TryGetState(Options.Protocol ?? DeviceStatus.Automatic, out idsUpdated, out requestIdUpdated))
                    throw new CodedException(ErrorOrigin.Secondary, ErrorCode.UnableToConnect);
                Submit(ProgressStage.Stage7);
                IsRunning = true;
                IsPaused = false;
            }
        }

        internal override bool TryGetState(DeviceStatus status, out bool idsUpdated, out bool requestIdUpdated)
        {
            bool before = GetLastStatus().HasValue;
            SetStatus(status);
            requestIdUpdated = false;
            idsUpdated = before != GetLastStatus().HasValue;
            return GetLastStatus().HasValue;
        }

        internal override List<ResponseData> Execute(Request request)
        {
            lock (syncRoot)
            {
                if (!IsOpen)
                    throw new NotConnectedException();
                if (!GetLastStatus().HasValue)
                    throw new CodedException(ErrorOrigin.Secondary, ErrorCode.UnableToConnect);
                DateTime now = DateTime.Now;
                byte[] data = request.Info.Header == null || request.Info.Header == filters.EcuAddress.ToString() ? Answer(request.Info, now) : null;
                if (data == null)
                    throw new NoDataException(request);
                byte[] message = new byte[data.Length + 1];
                message[0] = (byte)(request.Mode + 0x40);
                Array.Copy(data, 0, message, 1, data.Length);
                Message2 frame = new Message2(MessageFormat.Can11Bit, message) { Address = ResponseAddress, Complete = true, Sequence = 1 };
                HandleFrame(frame);
                return Collect(request, new[] { frame }, now);
            }
        }

        /// <summary>The demo's data for a request (the bytes after the response's service byte), or null for none.</summary>
        private byte[] Answer(RequestInfo info, DateTime now)
        {
            int pid = info.Pid;
            switch (info.Mode)
            {
                case 0x01:
                    FilterEntry entry = filters.Find(pid);
                    if (entry == null)
                        return null;
                    byte[] value = entry.GetBytes(now);
                    if (pid == 1 && state.Pending)
                        value[0] = 0;
                    return Join((byte)pid, value);
                case 0x02:
                    byte[] frame;
                    if (state.Pending || pid < 0 || (info.Data.Length > 1 && info.Data[1] != 0) || !filters.PidResponses.TryGetValue((byte)pid, out frame))
                        return null;
                    return Join((byte)pid, frame);
                case 0x03:
                case 0x07:
                case 0x0A:
                    foreach (ResponseHeader codes in filters.DtcResponses)
                    {
                        if (codes.Mode != info.Mode)
                            continue;
                        if (state.Pending && info.Mode != 0x0A)
                            return new byte[] { 0 };
                        return Join((byte)(codes.Codes.Length / 2), codes.Codes);
                    }
                    return new byte[] { 0 };
                case 0x04:
                    state.Pending = true;
                    return new byte[0];
                case 0x06:
                    if (pid == 0)
                        return Join(0, Supported(filters.TestResults[0], 1));
                    return pid == 1 ? Join(1, filters.TestResults[1]) : null;
                case 0x09:
                    switch (pid)
                    {
                        case 0: return Join(0, Supported(filters.InfoResponses[0], 1, 2, 4, 6, 8));
                        case 1: return Join(1, filters.InfoResponses[1]);
                        case 2: return Join(2, filters.Vin);
                        case 4: return Join(4, filters.CalibrationId);
                        case 6: return Join(6, filters.CalibrationVerification);
                        case 8: return Join(8, filters.PerformanceCounters);
                        default: return null;
                    }
                default:
                    return null;
            }
        }

        /// <summary>A supported-numbers bitmap: <paramref name="flags"/> with the bits of <paramref name="numbers"/> (1..32) set.</summary>
        private static byte[] Supported(byte[] flags, params int[] numbers)
        {
            byte[] bitmap = (byte[])flags.Clone();
            foreach (int n in numbers)
                bitmap[(n - 1) / 8] |= (byte)(0x80 >> ((n - 1) % 8));
            return bitmap;
        }

        private static byte[] Join(byte first, byte[] rest)
        {
            byte[] all = new byte[rest.Length + 1];
            all[0] = first;
            Array.Copy(rest, 0, all, 1, rest.Length);
            return all;
        }

        internal override void HandleFrame(Message2 frame)
        {
            state.LastMessage = frame;
            LastMessage = frame;
            LastReceived = DateTime.Now;
            OnValueReceived(frame.Address.ToString(), CodeLookup.ToHexString(frame.Data));
        }

        internal override bool CheckHealth()
        {
            return IsOpen;
        }

        internal override bool TryReadFlag(out bool connectionUpdated)
        {
            connectionUpdated = false;
            return IsOpen && GetLastStatus().HasValue;
        }

        internal override VehicleReport CreateReader()
        {
            return new VehicleReport(null, DemoName, null, DemoName, null, null, null, IsOpen, FrameReader.Demo);
        }

        internal override void Disconnect()
        {
            lock (syncRoot)
            {
                IsRunning = false;
                IsReady = false;
                SetOpen(false);
            }
        }

        internal override void SetActive(bool keepRunning = false)
        {
            IsPaused = false;
            IsRunning = IsOpen && GetLastStatus().HasValue;
        }

        internal override bool Submit(ProgressStage stage)
        {
            transport.Report(s.ErrorMessages.Stages[(int)stage], true);
            return !transport.Canceled;
        }

        /// <summary>Answers a command as an adapter would: hex requests with the module's frames ("7E8 41 0C 1A F8"), AT commands with OK.</summary>
        internal override string SendCommand(string name)
        {
            string command = (name ?? string.Empty).Replace(" ", string.Empty).ToUpperInvariant();
            transport.Trace.Sent(name);
            string answer;
            if (command.StartsWith("AT", StringComparison.Ordinal) || command.StartsWith("ST", StringComparison.Ordinal))
                answer = command == "ATI" ? DemoName : "OK";
            else
            {
                try
                {
                    byte[] bytes = RequestInfo.ParseHex(command);
                    byte[] rest = new byte[Math.Max(0, bytes.Length - 1)];
                    Array.Copy(bytes, 1, rest, 0, rest.Length);
                    StringBuilder text = new StringBuilder();
                    foreach (ResponseData response in Execute(CreateRequest(new RequestInfo(bytes[0], rest), null)))
                        text.Append(response.Address).Append(' ').Append((response.Mode + 0x40).ToString("X2", CultureInfo.InvariantCulture))
                            .Append(' ').Append(CodeLookup.ToHexString(response.Data));
                    answer = text.ToString();
                }
                catch (NoDataException)
                {
                    answer = "NO DATA";
                }
                catch (ValidationException)
                {
                    answer = "?";
                }
            }
            transport.Trace.Received(answer);
            return answer;
        }

        internal override void SetTimeouts(int readTimeout, int writeTimeout)
        {
            this.readTimeout = readTimeout;
            this.writeTimeout = writeTimeout;
        }

        private partial class SessionState
        {
            internal DeviceStatus Status { get => status; set => status = value; }

            internal Message2 LastMessage { get => lastMessage; set => lastMessage = value; }

            /// <summary>True after the codes were cleared (mode 04): MIL off, no stored codes or freeze frame.</summary>
            internal bool Pending { get => pending; set => pending = value; }
        }

        private partial class FilterSet
        {
            internal DeviceStatus Protocol { get => protocol; set => protocol = value; }

            /// <summary>True for 29-bit CAN identifiers.</summary>
            internal bool ExtendedMode { get => extendedMode; set => extendedMode = value; }

            /// <summary>The module's request address (its answers come from 8 above it).</summary>
            internal DeviceAddress EcuAddress { get => ecuAddress; set => ecuAddress = value; }

            /// <summary>The stored (03), pending (07) and permanent (0A) codes.</summary>
            internal ResponseHeader[] DtcResponses { get => dtcResponses; set => dtcResponses = value; }

            /// <summary>The freeze frame (mode 02): frame number and data of each PID.</summary>
            internal Dictionary<byte, byte[]> PidResponses { get => pidResponses; set => pidResponses = value; }

            /// <summary>Mode 06: the supported monitors (MID 00) and the results of MID 01.</summary>
            internal byte[][] TestResults { get => testResults; set => testResults = value; }

            /// <summary>Mode 09: the supported info types (00) and the answer to 01.</summary>
            internal byte[][] InfoResponses { get => infoResponses; set => infoResponses = value; }

            internal byte[] Vin { get => vin; set => vin = value; }

            /// <summary>In-use performance tracking (mode 09, 08).</summary>
            internal byte[] PerformanceCounters { get => performanceCounters; set => performanceCounters = value; }

            internal byte[] CalibrationId { get => calibrationId; set => calibrationId = value; }

            internal byte[] CalibrationVerification { get => calibrationVerification; set => calibrationVerification = value; }

            /// <summary>The entry of mode 01 PID <paramref name="pid"/>, or null.</summary>
            internal FilterEntry Find(int pid)
            {
                foreach (FilterEntry entry in allEntries)
                    if (entry.Target != null && entry.Target.Number == pid)
                        return entry;
                return null;
            }

            /// <summary>The supported-PID entries (00, 20, 40, ...) that <paramref name="entries"/> call for.</summary>
            private List<FilterEntry> ExpandEntries(FilterEntry[] entries)
            {
                SortedSet<int> pids = new SortedSet<int>();
                foreach (FilterEntry entry in entries)
                    if (entry.Target != null)
                        pids.Add(entry.Target.Number);
                List<FilterEntry> derived = new List<FilterEntry>();
                int highest = pids.Count == 0 ? 0 : pids.Max;
                for (int block = 0; block == 0 || block < highest; block += 0x20)
                {
                    byte[] bitmap = new byte[4];
                    for (int n = 1; n <= 32; n++)
                        if (pids.Contains(block + n) || (n == 32 && block + 32 < highest))
                            bitmap[(n - 1) / 8] |= (byte)(0x80 >> ((n - 1) % 8));
                    Parameter target = ParameterTable.Lookup(Parameter.Table, block, 0);
                    if (target != null)
                        derived.Add(new FilterEntry(target, new ByteRule(bitmap)));
                }
                return derived;
            }
        }

        private partial class FilterEntry
        {
            internal Parameter Target { get => target; private set => target = value; }

            /// <summary>The PID's data now: its rules' bytes one after the other.</summary>
            internal byte[] GetBytes(DateTime now)
            {
                List<byte> bytes = new List<byte>();
                foreach (FilterRule rule in rules)
                    bytes.AddRange(rule.GetBytes(now));
                return bytes.ToArray();
            }
        }

        private partial class ByteRule
        {
            public override byte[] GetBytes(DateTime now)
            {
                return (byte[])bytes.Clone();
            }
        }

        private partial class RangeRule
        {
            /// <summary>
            /// The raw value now: it sweeps from <c>minimum</c> to <c>maximum</c> and back, <c>scale</c> times a second,
            /// as <c>byteCount</c> bytes, most significant first.
            /// </summary>
            public override byte[] GetBytes(DateTime now)
            {
                double cycles = (now - startTime).TotalSeconds * scale;
                double phase = cycles - Math.Floor(cycles);
                double triangle = phase < 0.5 ? phase * 2 : 2 - phase * 2;
                long value = (long)Math.Round(minimum + (maximum - minimum) * triangle);
                byte[] result = new byte[byteCount];
                for (int i = byteCount - 1; i >= 0; i--, value >>= 8)
                    result[i] = (byte)value;
                return result;
            }
        }

        private partial class ResponseHeader
        {
            internal byte Mode { get => mode; set => mode = value; }

            /// <summary>The codes, two bytes each.</summary>
            internal byte[] Codes { get => codes; set => codes = value; }
        }
    }
}
