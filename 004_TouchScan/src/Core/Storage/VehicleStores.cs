using TripData;

namespace Storage
{
    /// <summary>
    /// What is kept about the files in a vehicle's folder: its logged trips and its trip statistics
    /// </summary>
    internal static class VehicleFolderStore
    {
        /// <summary>
        /// Forgets the trips of a vehicle whose folder is deleted
        /// </summary>
        internal static void Delete(string vehicleId)
        {
            Trips.SessionLogger.DeleteVehicle(vehicleId);
            TripStatsStore.DeleteVehicle(vehicleId);
        }
    }

    /// <summary>
    /// What is kept of the values a vehicle's items took
    /// </summary>
    internal static class VehicleCacheStore
    {
        /// <summary>
        /// Forgets the statistics of the items of a deleted vehicle, those kept and those being recorded
        /// </summary>
        internal static void Delete(Sensors.Vehicle vehicle)
        {
            App.Helpers.AppCore.Recorder?.Forget(vehicle.GetId());
            ItemModels.ItemHistory.Delete(vehicle.GetId());
        }
    }
}
