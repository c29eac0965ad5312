namespace ConfigurationModel
{
    /// <summary>
    /// The logging settings the data logger reads each time it decides to start, stop or write
    /// </summary>
    internal interface ILoggingSettings
    {
        /// <summary>
        /// Data logging is switched on in the settings
        /// </summary>
        bool HasStyle { get; }

        /// <summary>
        /// When the phone's positions are saved
        /// </summary>
        LogGpsRecordSaveControl Direction { get; }

        /// <summary>
        /// How logging starts and stops
        /// </summary>
        LoggingStartStopControlMode Source { get; }

        /// <summary>
        /// Delay of a start or stop asked by hand, in milliseconds
        /// </summary>
        int Precision { get; }

        /// <summary>
        /// Folder the log files of the active vehicle are written in, or null when there is none
        /// </summary>
        string DataFolder { get; }

        /// <summary>
        /// The active vehicle is ready to be logged
        /// </summary>
        bool IsEnabled { get; }

        /// <summary>
        /// The vehicle the logs are written for
        /// </summary>
        Sensors.Vehicle StorageLocation { get; }
    }
}
