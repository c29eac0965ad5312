using ApplicationModel;
using App.Devices;

namespace Conversions
{
    /// <summary>
    /// Trip and log figures (kept metric) in the units of a unit system, through 002's unit catalog
    /// </summary>
    internal static class Sensors
    {
        /// <summary>
        /// A distance in kilometers, in the unit system's distance unit
        /// </summary>
        internal static double ConvertDistance(double kilometers, ConfigDocument units)
        {
            return units[UnitCatalog.Distance].Convert(kilometers);
        }

        internal static string DistanceUnitLabel(ConfigDocument units)
        {
            return units[UnitCatalog.Distance].Symbol;
        }

        /// <summary>
        /// A volume in liters, in the unit system's volume unit
        /// </summary>
        internal static double ConvertVolume(double liters, ConfigDocument units)
        {
            return units[UnitCatalog.FluidVolume].Convert(liters);
        }

        internal static string GetVolumeUnit(ConfigDocument units)
        {
            return units[UnitCatalog.FluidVolume].Symbol;
        }

        /// <summary>
        /// A fuel economy in liters per 100 km, in the unit system's fuel economy unit
        /// </summary>
        internal static double ConvertFuelEconomy(double litersPer100Km, ConfigDocument units)
        {
            return units[UnitCatalog.FuelEconomy].Convert(litersPer100Km);
        }

        internal static string GetFuelEconomyUnit(ConfigDocument units)
        {
            return units[UnitCatalog.FuelEconomy].Symbol;
        }
    }
}
