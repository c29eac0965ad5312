namespace Sensors
{
    /// <summary>
    /// A vehicle offered for choice (a build the VIN may stand for, a vehicle matching the one connected) and whether
    /// enhanced diagnostics exist for it
    /// </summary>
    internal class Vehicle2
    {
        private Vehicle vehicle;
        private bool isEnhanced;

        internal Vehicle GetVehicle()
        {
            return vehicle;
        }

        internal void SetVehicle(Vehicle value)
        {
            vehicle = value;
        }

        internal bool IsEnhanced()
        {
            return isEnhanced;
        }

        internal void SetIsEnhanced(bool value)
        {
            isEnhanced = value;
        }
    }
}
