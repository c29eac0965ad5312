namespace Calculations
{
    /// <summary>
    /// Where the fuel used is worked out from: the engine fuel rate, the mass air flow, or the manifold pressure with the
    /// engine size and volumetric efficiency (speed density)
    /// </summary>
    internal enum FuelCalculationMethod
    {
        Unknown,
        FuelRate,
        MassAirFlow,
        SpeedDensity
    }
}
