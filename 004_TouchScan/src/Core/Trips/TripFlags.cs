using System;

namespace Trips
{
    /// <summary>
    /// State of the log file of a trip
    /// </summary>
    [Flags]
    internal enum TripFlags
    {
        None = 0,

        /// <summary>
        /// The log file is to be copied to the cloud storage
        /// </summary>
        UploadPending = 1,

        /// <summary>
        /// The log file has been copied to the cloud storage
        /// </summary>
        Uploaded = 2,
    }
}
