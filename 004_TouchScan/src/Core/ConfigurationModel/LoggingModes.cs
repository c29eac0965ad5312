using System.ComponentModel;
using WelmeBex.Resources.General;

namespace ConfigurationModel
{
    /// <summary>
    /// How data logging starts and stops
    /// </summary>
    internal enum LoggingStartStopControlMode
    {
        /// <summary>
        /// Logging starts when the vehicle is connected and stops when it is disconnected
        /// </summary>
        [GeneralResourcefulDescription(StringsKeys.AutomaticText)]
        Automatic = 0,

        /// <summary>
        /// Logging starts and stops only when the user asks, and only while the vehicle is connected
        /// </summary>
        [GeneralResourcefulDescription(StringsKeys.ManualText)]
        Manual = 1,
    }

    /// <summary>
    /// When the phone's positions are saved in the log
    /// </summary>
    internal enum LogGpsRecordSaveControl
    {
        /// <summary>
        /// Each new position is saved as a record of its own as soon as it arrives
        /// </summary>
        [GeneralResourcefulDescription(StringsKeys.AutomaticText)]
        Automatic = 0,

        /// <summary>
        /// The latest position is saved only with the records of the vehicle's values
        /// </summary>
        [GeneralResourcefulDescription(StringsKeys.ManualText)]
        Manual = 1,
    }

    /// <summary>
    /// Delay, in milliseconds, between asking to start or stop logging by hand and the logging starting or stopping
    /// </summary>
    internal enum LoggingStartStopDelayTime
    {
        [GeneralResourcefulDescription(StringsKeys.NoneText)]
        None = 0,
        [Description("0.1 s")]
        Milliseconds100 = 100,
        [Description("0.5 s")]
        Milliseconds500 = 500,
        [Description("1 s")]
        OneSecond = 1000,
        [Description("2 s")]
        TwoSeconds = 2000,
        [Description("5 s")]
        FiveSeconds = 5000,
        [Description("10 s")]
        TenSeconds = 10000,
    }
}
