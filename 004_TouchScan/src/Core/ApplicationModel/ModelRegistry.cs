using App.Devices;

namespace ApplicationModel
{
    /// <summary>
    /// Puts the OBD-II items of the library's mode 01 table into the item registry, so that the items
    /// kept in settings, dashboards and logs are found again by name
    /// </summary>
    internal static class ModelRegistry
    {
        private const int LastPid = 0xFF;

        /// <summary>
        /// Registers the key of each value of the mode 01 table (the supported-PID bitmaps excepted)
        /// </summary>
        internal static void Initialize()
        {
            ParameterTable table = Parameter.Table;
            for (int number = 0; number <= LastPid; number++)
            {
                ComputedParameter parameter;
                for (int index = 0; (parameter = ParameterTable.Lookup(table, number, index)) != null; index++)
                {
                    if (parameter.IsSupported)
                    {
                        ObdPidKey.For(parameter);
                    }
                }
            }
        }
    }
}
