using System.Collections.Generic;
using System.Text;
using Adapters;
using WelmeBex.Resources.General;

namespace ApplicationModel
{
    /// <summary>
    /// One line of diagnostic information as a list shows it: a name and its value
    /// </summary>
    internal class DiagnosticValue : NameValueRow
    {
        internal DiagnosticValue(string name, string value)
            : base(name, value)
        {
        }

        /// <summary>
        /// The value as shown
        /// </summary>
        internal string GetDisplayText()
        {
            return Value;
        }
    }

    /// <summary>
    /// The state of the monitors one status byte of the monitor status (mode 01 PID 01) reports: the continuous monitors
    /// (byte B) or the non-continuous ones (bytes C and D), each complete, not complete or not supported
    /// </summary>
    internal class MonitorStatusByte : DiagnosticValue
    {
        private readonly List<TestResult> monitors;
        private bool showOptionalMonitors = true;

        internal MonitorStatusByte(string name, IEnumerable<TestResult> monitors)
            : base(name, null)
        {
            this.monitors = new List<TestResult>(monitors);
        }

        /// <summary>
        /// Whether the monitors the vehicle does not support (optional for its engine) are listed too
        /// </summary>
        internal void SetShowOptionalMonitors(bool show)
        {
            showOptionalMonitors = show;
        }

        /// <summary>
        /// One line a monitor: its name and whether it is complete; "not supported" when the byte lists none to show
        /// </summary>
        internal override string Value
        {
            get
            {
                StringBuilder text = new StringBuilder();
                foreach (TestResult monitor in monitors)
                {
                    if (!monitor.GetAvailable() && !showOptionalMonitors)
                    {
                        continue;
                    }
                    if (text.Length > 0)
                    {
                        text.AppendLine();
                    }
                    text.Append(monitor.GetDisplayName());
                    text.Append(": ");
                    text.Append(!monitor.GetAvailable() ? Strings.NotSupportedText : monitor.GetComplete() ? Strings.CompleteText : Strings.NotCompleteText);
                }
                return text.Length > 0 ? text.ToString() : Strings.NotSupportedText;
            }
            set
            {
            }
        }
    }
}
