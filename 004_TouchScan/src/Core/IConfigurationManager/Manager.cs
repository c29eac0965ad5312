using System;
using System.Collections.Generic;
using System.Linq;
using App.Devices;
using App.Helpers;

namespace IConfigurationManager
{
    /// <summary>
    /// The calibration ids of the vehicles' modules (service $09, InfoType $04), read from the vehicle connected and
    /// kept by VIN
    /// </summary>
    internal static class Manager
    {
        private const byte CalibrationIdInfoType = 0x04;

        private static readonly object syncRoot = new object();
        private static readonly Dictionary<string, string> calibrationIdsByVin = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The calibration ids of the vehicle with the VIN given, "module: id" separated by semicolons; read from the
        /// vehicle when it is the one connected, else those read before, else empty
        /// </summary>
        internal static string GetCalibrationIds(string vin)
        {
            lock (syncRoot)
            {
                string ids;
                if (calibrationIdsByVin.TryGetValue(vin, out ids))
                {
                    return ids;
                }
                SensorHub hub = AppCore.Clock.Hub;
                if (!hub.IsConnected || !string.Equals(hub.QueryHandler.ReadVin(), vin, StringComparison.OrdinalIgnoreCase))
                {
                    return string.Empty;
                }
                ids = string.Join("; ", VehicleInformation.Decode(hub.QueryHandler.ReadVehicleInfo(CalibrationIdInfoType), hub.Protocol ?? DeviceStatus.Automatic)
                    .SelectMany(module => module.CalibrationIds.Select(id => hub.ModuleNames.TryGetValue(module.Address, out string name) ? name + ": " + id : id)));
                calibrationIdsByVin[vin] = ids;
                return ids;
            }
        }
    }
}
