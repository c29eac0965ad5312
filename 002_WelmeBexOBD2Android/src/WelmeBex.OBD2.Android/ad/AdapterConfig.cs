using App.Devices;

namespace ad
{
    /// <summary>What the adapter told about itself while the session initialized it.</summary>
    public class AdapterConfig
    {
        /// <summary>The adapter's answer to ATI ("ELM327 v1.5").</summary>
        public string Identity { get; internal set; }

        /// <summary>The STN chip's answer to STI ("STN1110 v4.2.1"), or null on a plain ELM327.</summary>
        public string Firmware { get; internal set; }

        public bool IsStn => !string.IsNullOrEmpty(Firmware);

        /// <summary>The voltage at the OBD connector (ATRV), in volts.</summary>
        public double? Voltage { get; internal set; }

        /// <summary>The protocol the adapter talks to the vehicle with.</summary>
        public DeviceStatus? Protocol { get; internal set; }

        /// <summary>True when the adapter found the protocol by itself (ATSP0).</summary>
        public bool IsAutomatic { get; internal set; }

        public FrameReader Reader => IsStn ? FrameReader.Stn : string.IsNullOrEmpty(Identity) ? FrameReader.Unknown : FrameReader.Elm327;

        public override string ToString()
        {
            return Firmware ?? Identity ?? string.Empty;
        }
    }
}
