namespace ApplicationModel
{
    internal partial class AppInfo
    {
        private DiagnosticReader diagnostics;
        private FreezeFrameReader freezeFrameReader;
        private Service05Reader service05Reader;
        private Service06Reader service06Reader;
        private VehicleInfoReader vehicleInfoReader;
        private PidReader pidReader;

        /// <summary>
        /// Reads the monitor status and the trouble codes and clears the codes
        /// </summary>
        internal DiagnosticReader GetDiagnostics()
        {
            return diagnostics ?? (diagnostics = new DiagnosticReader(this));
        }

        /// <summary>
        /// Reads the freeze frames (mode 02)
        /// </summary>
        internal FreezeFrameReader GetFreezeFrameReader()
        {
            return freezeFrameReader ?? (freezeFrameReader = new FreezeFrameReader(this));
        }

        /// <summary>
        /// Reads the oxygen sensor test results (mode 05)
        /// </summary>
        internal Service05Reader GetService05Reader()
        {
            return service05Reader ?? (service05Reader = new Service05Reader(this));
        }

        /// <summary>
        /// Reads the on-board monitoring test results (mode 06)
        /// </summary>
        internal Service06Reader GetService06Reader()
        {
            return service06Reader ?? (service06Reader = new Service06Reader(this));
        }

        /// <summary>
        /// Reads the vehicle information (mode 09)
        /// </summary>
        internal VehicleInfoReader GetWebService()
        {
            return vehicleInfoReader ?? (vehicleInfoReader = new VehicleInfoReader(this));
        }

        /// <summary>
        /// Reads single PIDs and tells which PIDs the vehicle supports
        /// </summary>
        internal PidReader GetPidReader()
        {
            return pidReader ?? (pidReader = new PidReader(this));
        }
    }
}
