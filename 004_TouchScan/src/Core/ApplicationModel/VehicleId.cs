namespace ApplicationModel
{
    /// <summary>
    /// What a vehicle of the vehicle database is looked up by: its VIN, its identifier, its name or its build; the parts
    /// not known are null
    /// </summary>
    internal class VehicleId
    {
        private readonly string vin;
        private readonly string id;
        private readonly string name;
        private readonly VehicleProfile build;

        internal VehicleId(string vin, string id, string name, VehicleProfile build)
        {
            this.vin = vin;
            this.id = id;
            this.name = name;
            this.build = build;
        }

        /// <summary>
        /// True when the vehicle has this identifier, else this VIN, else this name, else this build
        /// </summary>
        internal bool Matches(Sensors.Vehicle vehicle)
        {
            if (vehicle == null)
            {
                return false;
            }
            if (!string.IsNullOrEmpty(id) && id == vehicle.GetId())
            {
                return true;
            }
            if (!string.IsNullOrEmpty(vin) && string.Equals(vin, vehicle.GetVin(), System.StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            if (!string.IsNullOrEmpty(name) && name == vehicle.GetName())
            {
                return true;
            }
            return build != null && build.Matches(vehicle.GetBuildInfo());
        }
    }
}
