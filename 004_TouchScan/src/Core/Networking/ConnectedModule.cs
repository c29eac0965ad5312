using System.Collections.Generic;
using System.Linq;
using App.Devices;
using ApplicationModel;

namespace Networking
{
    /// <summary>
    /// A network of a vehicle the adapter can connect to: the generic OBD-II one or a manufacturer (enhanced) one, with
    /// its protocol, the functional header its modules are reached by, and its modules
    /// </summary>
    internal class ConnectedModule
    {
        private readonly string name;
        private readonly string label;
        private readonly DeviceStatus protocol;
        private readonly string functionalAddress;
        private readonly bool isPrimary;
        private readonly bool requiresElevatedSession;
        private readonly bool isFullScan;
        private readonly List<VehicleModule> modules = new List<VehicleModule>();

        internal ConnectedModule(string name, string label, DeviceStatus protocol, string functionalAddress, bool isPrimary, bool requiresElevatedSession, bool isFullScan)
        {
            this.name = name;
            this.label = label;
            this.protocol = protocol;
            this.functionalAddress = functionalAddress;
            this.isPrimary = isPrimary;
            this.requiresElevatedSession = requiresElevatedSession;
            this.isFullScan = isFullScan;
        }

        /// <summary>
        /// The name the network is known and kept in the vehicle settings by
        /// </summary>
        internal string GetName()
        {
            return name;
        }

        /// <summary>
        /// The name the network is shown with
        /// </summary>
        internal string GetLabel()
        {
            return label;
        }

        internal DeviceStatus GetProtocol()
        {
            return protocol;
        }

        /// <summary>
        /// The header that reaches every module of the network ("7DF")
        /// </summary>
        internal string GetFunctionalAddress()
        {
            return functionalAddress;
        }

        /// <summary>
        /// True for the network the OBD-II services are read on
        /// </summary>
        internal bool IsPrimary()
        {
            return isPrimary;
        }

        /// <summary>
        /// True when the modules of the network only answer in an extended diagnostic session
        /// </summary>
        internal bool RequiresElevatedSession()
        {
            return requiresElevatedSession;
        }

        /// <summary>
        /// True when all the modules of the network are known, so that a scan finds every one
        /// </summary>
        internal bool IsFullScan()
        {
            return isFullScan;
        }

        internal void AddModule(VehicleModule module)
        {
            modules.Add(module);
        }

        /// <summary>
        /// The modules of the network
        /// </summary>
        internal IEnumerable<VehicleModule> GetNetworks()
        {
            return modules;
        }

        /// <summary>
        /// The names of the modules of the network ("PCM, TCM, ABS")
        /// </summary>
        internal string GetModuleCodes()
        {
            return string.Join(", ", modules.Select(module => module.GetName()));
        }

        /// <summary>
        /// The line that tells which modules the network includes, empty when it lists none
        /// </summary>
        internal string CreateInformationalMessage()
        {
            return modules.Count == 0 ? string.Empty : string.Format(WelmeBex.Resources.General.Strings.IncludesModulesOnNetworkFormatString, GetModuleCodes());
        }

        /// <summary>
        /// True when <paramref name="other"/> is this network (same name and protocol)
        /// </summary>
        internal bool Satisfies(ConnectedModule other)
        {
            return other != null && other.protocol == protocol && string.Equals(other.name, name, System.StringComparison.Ordinal);
        }
    }
}
