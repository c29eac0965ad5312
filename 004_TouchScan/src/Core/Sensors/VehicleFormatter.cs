namespace Sensors
{
    /// <summary>
    /// The text a vehicle is shown with
    /// </summary>
    internal static class VehicleFormatter
    {
        /// <summary>
        /// The vehicle's display name, or the text for no vehicle
        /// </summary>
        internal static string GetDisplayName(Vehicle vehicle)
        {
            if (vehicle == null || string.IsNullOrWhiteSpace(vehicle.GetDisplayName()))
            {
                return WelmeBex.Resources.General.Strings.NoVehicleSelectedText;
            }
            return vehicle.GetDisplayName();
        }
    }
}
