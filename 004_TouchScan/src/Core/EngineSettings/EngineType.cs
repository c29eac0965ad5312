using System.ComponentModel;

namespace EngineSettings
{
    /// <summary>
    /// What drives the vehicle
    /// </summary>
    internal enum EngineType
    {
        [Description("Internal combustion")]
        Combustion,
        Hybrid,
        [Description("Plug-in hybrid")]
        PlugInHybrid,
        Electric
    }

    /// <summary>
    /// How the engine takes in its air
    /// </summary>
    internal enum AspirationType
    {
        [Description("Naturally aspirated")]
        NaturallyAspirated,
        Turbocharged,
        Supercharged,
        [Description("Turbocharged and supercharged")]
        TwinCharged
    }
}
