namespace App.Devices
{
    // One module's counts of a trouble code read: its stored ($03), pending ($07) and permanent ($0A) codes, and the
    // mode $01 PIDs of a code report (TroubleCodeReport.ReportParameters): $21 distance with the MIL on (km), $4D time
    // with the MIL on (min), $30 warm-ups since codes cleared, $31 distance since codes cleared (km), $4E time since
    // codes cleared (min).
    public partial class DiagnosticCounters
    {
        /// <summary>The module's name.</summary>
        public string Name => name;

        public DeviceAddress Address => address;

        public uint StoredCount => firstCount;

        public uint PendingCount => secondCount;

        public uint PermanentCount => thirdCount;

        /// <summary>Distance travelled with the MIL on (PID $21), km.</summary>
        public uint DistanceWithMilOn => fourthCount;

        /// <summary>Engine run time with the MIL on (PID $4D), minutes.</summary>
        public uint MinutesWithMilOn => fifthCount;

        /// <summary>Warm-ups since codes were cleared (PID $30).</summary>
        public uint WarmUpsSinceCleared => sixthCount;

        /// <summary>Distance travelled since codes were cleared (PID $31), km.</summary>
        public uint DistanceSinceCleared => seventhCount;

        /// <summary>Engine run time since codes were cleared (PID $4E), minutes.</summary>
        public uint MinutesSinceCleared => eighthCount;
    }
}
