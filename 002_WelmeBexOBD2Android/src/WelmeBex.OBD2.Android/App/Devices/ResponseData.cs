using System;

namespace App.Devices
{
    /// <summary>
    /// One answer of one module to a request: who answered, to which mode, and the data bytes after the mode byte.
    /// </summary>
    public class ResponseData
    {
        public ResponseData(DeviceAddress address, byte mode, byte[] data, DateTime timestamp)
        {
            Address = address;
            Mode = mode;
            Data = data;
            Timestamp = timestamp;
        }

        public DeviceAddress Address { get; }

        public byte Mode { get; }

        public byte[] Data { get; }

        public DateTime Timestamp { get; }
    }
}
