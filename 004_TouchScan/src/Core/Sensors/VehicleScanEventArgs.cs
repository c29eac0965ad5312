using System;
using System.Collections.Generic;

namespace Sensors
{
    /// <summary>
    /// How a vehicle was found by its VIN: read from the vehicle at connection, or typed by the user
    /// </summary>
    internal enum VehicleSearchMode
    {
        Automatic = 0,
        Manual = 1,
    }

    /// <summary>
    /// A vehicle connected for the first time
    /// </summary>
    internal class NewVehicleEventArgs : EventArgs
    {
        private readonly Vehicle vehicle;
        private readonly bool isEnhanced;

        internal NewVehicleEventArgs(Vehicle vehicle, bool isEnhanced)
        {
            this.vehicle = vehicle;
            this.isEnhanced = isEnhanced;
        }

        internal Vehicle GetVehicle()
        {
            return vehicle;
        }

        /// <summary>
        /// True when enhanced diagnostics exist for the vehicle
        /// </summary>
        internal bool IsEnhanced()
        {
            return isEnhanced;
        }
    }

    /// <summary>
    /// A VIN connected for the first time stands for several builds: the user picks one
    /// </summary>
    internal class VehicleChoiceEventArgs : EventArgs
    {
        private readonly List<Vehicle2> candidates;

        internal VehicleChoiceEventArgs(List<Vehicle2> candidates)
        {
            this.candidates = candidates;
        }

        internal List<Vehicle2> GetCandidates()
        {
            return candidates;
        }
    }

    /// <summary>
    /// The items logged for the vehicle in use changed, as the vehicle did
    /// </summary>
    internal class LoggedItemsChangedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// A scan of the vehicle failed
    /// </summary>
    internal class ScanFailedEventArgs : EventArgs
    {
        private readonly string message;

        internal ScanFailedEventArgs(string message)
        {
            this.message = message;
        }

        /// <summary>
        /// Why, for the user
        /// </summary>
        internal string GetMessage()
        {
            return message;
        }
    }
}
