using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace ApplicationModel
{
    /// <summary>
    /// The request of a user-defined PID: its service (mode) byte and the bytes that name the value,
    /// written as hexadecimal bytes ("22 13 10")
    /// </summary>
    internal class PidCommand
    {
        private const int MaxBytes = 8;

        private readonly string text;
        private readonly byte[] bytes;

        internal PidCommand(string text)
        {
            this.text = text ?? string.Empty;
            bytes = Parse(this.text) ?? new byte[0];
        }

        /// <summary>
        /// The request as written
        /// </summary>
        internal string Text
        {
            get { return text; }
        }

        /// <summary>
        /// The service (mode) byte
        /// </summary>
        internal byte Mode
        {
            get { return bytes.Length > 0 ? bytes[0] : (byte)0; }
        }

        /// <summary>
        /// The bytes after the service byte
        /// </summary>
        internal byte[] Arguments
        {
            get
            {
                byte[] arguments = new byte[Math.Max(0, bytes.Length - 1)];
                Array.Copy(bytes, Math.Min(1, bytes.Length), arguments, 0, arguments.Length);
                return arguments;
            }
        }

        /// <summary>
        /// Reads a request: a service byte and at least one more byte, in hexadecimal, spaces allowed
        /// </summary>
        /// <param name="text">Request as written</param>
        /// <param name="command">The request, or null</param>
        /// <returns>False when the text is not a request</returns>
        internal static bool TryParse(string text, out PidCommand command)
        {
            command = Parse(text) == null ? null : new PidCommand(text.Trim());
            return command != null;
        }

        private static byte[] Parse(string text)
        {
            string digits = (text ?? string.Empty).Replace(" ", string.Empty);
            if (digits.Length < 4 || digits.Length % 2 != 0 || digits.Length > 2 * MaxBytes)
            {
                return null;
            }
            List<byte> result = new List<byte>();
            for (int i = 0; i < digits.Length; i += 2)
            {
                byte value;
                if (!byte.TryParse(digits.Substring(i, 2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value))
                {
                    return null;
                }
                result.Add(value);
            }
            return result.ToArray();
        }
    }

    /// <summary>
    /// How a metric value of a user-defined PID becomes a value in the other unit system:
    /// the metric value times the slope plus the intercept
    /// </summary>
    internal class PidScalingData
    {
        private readonly double slope;
        private readonly double intercept;

        internal PidScalingData(double slope, double intercept)
        {
            this.slope = slope;
            this.intercept = intercept;
        }

        internal double Slope
        {
            get { return slope; }
        }

        internal double Intercept
        {
            get { return intercept; }
        }

        /// <summary>
        /// The scaling that turns values of the given unit system into the other one: this scaling
        /// for the metric system, its inverse for the imperial one
        /// </summary>
        /// <param name="units">Unit system the values are in</param>
        internal PidScalingData GetScalingData(ConfigDocument units)
        {
            if (!UserPid.IsImperial(units) || slope == 0d)
            {
                return this;
            }
            return new PidScalingData(1d / slope, -intercept / slope);
        }
    }

    /// <summary>
    /// The equations that turn the data bytes of a user-defined PID's answer into its value: one for
    /// the metric value and, when given, one for the imperial value (else the scaling gives it)
    /// </summary>
    internal class PidDecodeInformation
    {
        private readonly string metricEquation;
        private readonly string imperialEquation;

        internal PidDecodeInformation(string metricEquation, string imperialEquation)
        {
            this.metricEquation = (metricEquation ?? string.Empty).Trim();
            this.imperialEquation = (imperialEquation ?? string.Empty).Trim();
        }

        internal string MetricEquation
        {
            get { return metricEquation; }
        }

        internal string ImperialEquation
        {
            get { return imperialEquation; }
        }
    }

    /// <summary>
    /// A user-defined PID of the catalogue the user can add PIDs from
    /// </summary>
    internal class Mode
    {
        private readonly UserPid pid;

        internal Mode(UserPid pid)
        {
            this.pid = pid;
        }

        /// <summary>
        /// Name of the PID
        /// </summary>
        internal string Name
        {
            get { return pid.Name; }
        }

        /// <summary>
        /// Maker of the vehicles the PID is for
        /// </summary>
        internal string ManufacturerName
        {
            get { return pid.ManufacturerName; }
        }

        /// <summary>
        /// Text shown for the PID
        /// </summary>
        internal string Description
        {
            get { return pid.GetDescription(); }
        }

        /// <summary>
        /// The PID as the catalogue defines it
        /// </summary>
        internal UserPid GetPid()
        {
            return pid;
        }
    }

    /// <summary>
    /// How a user-defined PID is shown when its answer holds more than one value (several modules answered)
    /// </summary>
    internal enum FormattedMultiValuedPidDisplayStrategy
    {
        [Description("First value")]
        FirstValue = 0,
        [Description("All values")]
        AllValues = 1,
    }
}
