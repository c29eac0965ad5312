using System.Collections.Generic;
using Sensors;

namespace Networking
{
    /// <summary>
    /// What a network scan found: the modules that answered, or that the scan failed
    /// </summary>
    internal class NetworkScanResult
    {
        private readonly bool succeeded;
        private readonly List<ModuleInfo> modules;

        internal NetworkScanResult(bool succeeded, List<ModuleInfo> modules)
        {
            this.succeeded = succeeded;
            this.modules = modules;
        }

        internal bool Succeeded()
        {
            return succeeded;
        }

        internal List<ModuleInfo> GetModules()
        {
            return modules;
        }

        internal int GetDetectedModuleCount()
        {
            return modules.Count;
        }
    }
}
