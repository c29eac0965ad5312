using System;

namespace Sensors
{
    /// <summary>
    /// A vehicle that was added, removed or changed, and whether a vehicle is connected at the time
    /// </summary>
    internal class VehicleEntryDetailsEventArgs : EventArgs
    {
        private readonly Vehicle vehicle;
        private readonly bool isConnected;

        internal VehicleEntryDetailsEventArgs(Vehicle vehicle, bool isConnected)
        {
            this.vehicle = vehicle;
            this.isConnected = isConnected;
        }

        internal Vehicle GetVehicle()
        {
            return vehicle;
        }

        internal bool IsConnected()
        {
            return isConnected;
        }
    }
}
