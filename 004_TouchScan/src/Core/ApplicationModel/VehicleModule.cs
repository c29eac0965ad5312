using System.Collections.Generic;

namespace ApplicationModel
{
    /// <summary>
    /// The system a module of a vehicle belongs to, as the letter of its trouble codes tells (P, C, B, U)
    /// </summary>
    internal enum ModuleCategory
    {
        Powertrain,
        Chassis,
        Body,
        Network
    }

    /// <summary>
    /// A module (ECU) of an enhanced network: its name, the header it is addressed with, its system, whether it answers
    /// the OBD-II services, and the enhanced parameters it gives
    /// </summary>
    internal class VehicleModule
    {
        private readonly string name;
        private readonly string header;
        private readonly ModuleCategory category;
        private readonly bool isObd2Module;
        private readonly List<string> parameters;
        private readonly Networking.ConnectedModule network;

        internal VehicleModule(string name, string header, ModuleCategory category, bool isObd2Module, List<string> parameters, Networking.ConnectedModule network)
        {
            this.name = name;
            this.header = header;
            this.category = category;
            this.isObd2Module = isObd2Module;
            this.parameters = parameters;
            this.network = network;
        }

        internal string GetName()
        {
            return name;
        }

        internal string GetHeader()
        {
            return header;
        }

        internal ModuleCategory GetCategory()
        {
            return category;
        }

        internal bool IsObd2Module()
        {
            return isObd2Module;
        }

        internal List<string> GetParameters()
        {
            return parameters;
        }

        /// <summary>
        /// The network the module is on
        /// </summary>
        internal Networking.ConnectedModule GetFunctionalBus()
        {
            return network;
        }
    }
}
