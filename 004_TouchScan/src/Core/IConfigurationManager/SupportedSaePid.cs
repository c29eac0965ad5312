using System.Collections.Generic;
using ApplicationModel;

namespace IConfigurationManager
{
    /// <summary>
    /// The SAE (mode 01) PIDs one module of a vehicle supports
    /// </summary>
    internal class SupportedSaePid
    {
        private readonly List<ObdPidKey> keys;

        internal SupportedSaePid(IEnumerable<ObdPidKey> keys)
        {
            this.keys = new List<ObdPidKey>(keys);
        }

        /// <summary>
        /// The keys of the PIDs, in PID order
        /// </summary>
        internal List<ObdPidKey> SubCategories()
        {
            return keys;
        }
    }
}
