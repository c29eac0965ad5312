namespace Sensors
{
    /// <summary>
    /// A module a network scan found in a vehicle: its name, the functional address of the network it answered on and
    /// whether it answers the OBD-II services
    /// </summary>
    internal class ModuleInfo
    {
        private readonly string name;
        private readonly string functionalAddress;
        private readonly bool isObd2Module;

        internal ModuleInfo(string name, string functionalAddress, bool isObd2Module)
        {
            this.name = name;
            this.functionalAddress = functionalAddress;
            this.isObd2Module = isObd2Module;
        }

        internal string GetName()
        {
            return name;
        }

        internal string GetFunctionalAddress()
        {
            return functionalAddress;
        }

        internal bool IsObd2Module()
        {
            return isObd2Module;
        }
    }
}
