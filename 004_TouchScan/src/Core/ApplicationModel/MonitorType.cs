using System;
using System.Collections.Generic;
using System.Linq;
using WelmeBex.Resources.General;

namespace ApplicationModel
{
    /// <summary>
    /// A readiness standard: how many supported non-continuous monitors may be incomplete for the vehicle to pass an
    /// emissions inspection
    /// </summary>
    internal class MonitorType
    {
        private readonly string key;
        private readonly Func<string> displayName;
        private readonly int allowedIncomplete;
        private readonly bool notReadyWarning;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="key">The name the standard is kept in the settings by</param>
        /// <param name="displayName">The standard's name as shown</param>
        /// <param name="allowedIncomplete">How many monitors may be incomplete</param>
        /// <param name="notReadyWarning">Whether the summary warns that the inspection station's own rules may differ</param>
        internal MonitorType(string key, Func<string> displayName, int allowedIncomplete, bool notReadyWarning)
        {
            this.key = key;
            this.displayName = displayName;
            this.allowedIncomplete = allowedIncomplete;
            this.notReadyWarning = notReadyWarning;
        }

        internal string GetKey()
        {
            return key;
        }

        internal string GetDisplayName()
        {
            return displayName();
        }

        /// <summary>
        /// How many supported non-continuous monitors may be incomplete
        /// </summary>
        internal int GetAllowedIncomplete()
        {
            return allowedIncomplete;
        }

        /// <summary>
        /// True when the standard allows incomplete monitors, so that a vehicle found ready may still be turned away by
        /// stricter rules
        /// </summary>
        internal bool DisplayNotReadyWarning()
        {
            return notReadyWarning;
        }

        public override string ToString()
        {
            return GetDisplayName();
        }
    }

    /// <summary>
    /// The readiness standards the user can choose
    /// </summary>
    internal static class MonitorTypes
    {
        private static readonly List<MonitorType> standards = new List<MonitorType>
        {
            new MonitorType("AllMonitors", () => Strings.ReadinessAllMonitorsCompleteText, 0, false),
            new MonitorType("Epa2001", () => Strings.ReadinessEpa2001AndNewerText, 1, true),
            new MonitorType("Epa1996", () => Strings.ReadinessEpa1996To2000Text, 2, true)
        };

        /// <summary>
        /// The standards, the strictest first
        /// </summary>
        internal static IList<MonitorType> Standards()
        {
            return standards;
        }

        /// <summary>
        /// The standards named by the keys in <paramref name="text"/> (separated by commas or semicolons), in that order
        /// </summary>
        internal static MonitorType[] Parse(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return new MonitorType[0];
            }
            return text.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(part => standards.FirstOrDefault(standard => string.Equals(standard.GetKey(), part.Trim(), StringComparison.OrdinalIgnoreCase)))
                .Where(standard => standard != null)
                .ToArray();
        }
    }
}
