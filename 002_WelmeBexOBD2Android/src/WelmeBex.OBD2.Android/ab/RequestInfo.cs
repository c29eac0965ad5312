using System;
using System.Globalization;
using System.Text;
using App.Devices;

namespace ab
{
    /// <summary>
    /// What to ask the vehicle: the service (mode), the bytes after it (PID, frame, ...) and, optionally,
    /// the header to send it with (hex, as ATSH takes it; null sends to the protocol's functional address).
    /// </summary>
    public class RequestInfo
    {
        public RequestInfo(byte mode, params byte[] data) : this(mode, data, null)
        {
        }

        public RequestInfo(byte mode, byte[] data, string header)
        {
            Mode = mode;
            Data = data ?? new byte[0];
            Header = string.IsNullOrWhiteSpace(header) ? null : header.Trim().ToUpperInvariant();
        }

        public byte Mode { get; }

        public byte[] Data { get; }

        public string Header { get; }

        /// <summary>The first byte after the mode (the PID of modes 01, 02, 06, 08, 09), or -1.</summary>
        public int Pid => Data.Length > 0 ? Data[0] : -1;

        /// <summary>The request as the adapter takes it: hex digits, mode first ("010C").</summary>
        public string Command
        {
            get
            {
                StringBuilder text = new StringBuilder(2 + Data.Length * 2);
                text.Append(Mode.ToString("X2", CultureInfo.InvariantCulture));
                foreach (byte b in Data)
                    text.Append(b.ToString("X2", CultureInfo.InvariantCulture));
                return text.ToString();
            }
        }

        /// <summary>Hex digits, spaces allowed, to bytes.</summary>
        internal static byte[] ParseHex(string text)
        {
            string digits = (text ?? string.Empty).Replace(" ", string.Empty);
            if (digits.Length % 2 != 0 || !IsHex(digits))
                throw new ValidationException(string.Format(s.ErrorMessages.InvalidHex, text));
            byte[] bytes = new byte[digits.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = byte.Parse(digits.Substring(i * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            return bytes;
        }

        internal static bool IsHex(string text)
        {
            foreach (char c in text)
                if (!Uri.IsHexDigit(c))
                    return false;
            return true;
        }

        public override string ToString()
        {
            return Header == null ? Command : Header + ":" + Command;
        }
    }
}

namespace o
{
    /// <summary>What a request asks for (the SAE J1979 service it belongs to).</summary>
    public enum RequestKind
    {
        None = 0,
        SupportedPids,
        CurrentData,
        FreezeFrame,
        StoredCodes,
        ClearCodes,
        OxygenSensorTests,
        TestResults,
        PendingCodes,
        ControlOperation,
        VehicleInformation,
        PermanentCodes,
        Custom
    }

    /// <summary>A request the session sends, and the module it is meant for (null: every module that answers).</summary>
    internal class Request
    {
        internal Request(ab.RequestInfo info, DeviceAddress target)
        {
            Info = info;
            Target = target;
        }

        internal ab.RequestInfo Info { get; }

        internal DeviceAddress Target { get; }

        internal byte Mode => Info.Mode;

        internal string Command => Info.Command;

        /// <summary>How long to wait for the answer, in ms; 0 takes the session's own.</summary>
        internal int TimeoutMs { get; set; }

        public override string ToString()
        {
            return Info.ToString();
        }
    }

    /// <summary>A request of one of the standard services.</summary>
    internal class KindedRequest : Request
    {
        internal KindedRequest(ab.RequestInfo info, DeviceAddress target, RequestKind kind) : base(info, target)
        {
            Kind = kind;
        }

        internal RequestKind Kind { get; }

        /// <summary>The kind of a request: its SAE J1979 service, or Custom for any other.</summary>
        internal static RequestKind KindOf(ab.RequestInfo info)
        {
            switch (info.Mode)
            {
                case 0x01: return info.Pid >= 0 && info.Pid % 0x20 == 0 ? RequestKind.SupportedPids : RequestKind.CurrentData;
                case 0x02: return RequestKind.FreezeFrame;
                case 0x03: return RequestKind.StoredCodes;
                case 0x04: return RequestKind.ClearCodes;
                case 0x05: return RequestKind.OxygenSensorTests;
                case 0x06: return RequestKind.TestResults;
                case 0x07: return RequestKind.PendingCodes;
                case 0x08: return RequestKind.ControlOperation;
                case 0x09: return RequestKind.VehicleInformation;
                case 0x0A: return RequestKind.PermanentCodes;
                default: return RequestKind.Custom;
            }
        }
    }
}
