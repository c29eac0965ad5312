namespace Adapters
{
    /// <summary>
    ///     A vehicle that can be picked in the vehicle selector.
    /// </summary>
    class VehicleOption
    {
        #region Constructors
        internal VehicleOption(Sensors.Vehicle2 vehicle)
        {
            Vehicle = vehicle;
        }
        #endregion

        #region Internal variables
        internal Sensors.Vehicle2 Vehicle { get; private set; }
        #endregion
    }
}
