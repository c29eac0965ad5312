using System.ComponentModel;

namespace ConfigurationModel
{
    /// <summary>
    /// How the values are written in the log files: the form of the time column and the number of decimals of the values
    /// </summary>
    internal class LogConfiguration
    {
        /// <summary>
        /// Form of the time column
        /// </summary>
        internal enum TimeFormat
        {
            [Description("Seconds since the start of the log")]
            ElapsedSeconds = 0,
            [Description("Time of day")]
            TimeOfDay = 1,
            [Description("Date and time")]
            DateAndTime = 2,
        }

        /// <summary>
        /// Decimals written for each value
        /// </summary>
        internal enum NumberOfDecimals
        {
            [Description("0")]
            Zero = 0,
            [Description("1")]
            One = 1,
            [Description("2")]
            Two = 2,
            [Description("3")]
            Three = 3,
            [Description("4")]
            Four = 4,
            [Description("5")]
            Five = 5,
            [Description("6")]
            Six = 6,
        }

        private readonly TimeFormat timeFormat;
        private readonly NumberOfDecimals numberOfDecimals;

        internal LogConfiguration(TimeFormat timeFormat, NumberOfDecimals numberOfDecimals)
        {
            this.timeFormat = timeFormat;
            this.numberOfDecimals = numberOfDecimals;
        }

        internal TimeFormat GetTimeFormat()
        {
            return timeFormat;
        }

        internal NumberOfDecimals GetNumberOfDecimals()
        {
            return numberOfDecimals;
        }
    }
}
