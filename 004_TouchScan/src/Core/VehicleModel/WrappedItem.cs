using System;
using App.Devices;
using ApplicationModel;
using ValueModel;

namespace VehicleModel
{
    /// <summary>
    /// The values the library calculates from other parameters and from the vehicle's engine and tank
    /// (boost, acceleration, power, torque, air-fuel ratios, fuel left...), each under its key
    /// </summary>
    internal static class WrappedItem
    {
        private const int FirstNumber = 0x100;

        private static readonly Lazy<MeasuredItem[]> items = new Lazy<MeasuredItem[]>(CreateItems);

        /// <summary>
        /// Registers the key of each calculated value
        /// </summary>
        internal static void Initialize()
        {
            foreach (MeasuredItem item in items.Value)
            {
                ObdPidKey.For(item);
            }
        }

        /// <summary>
        /// Boost: manifold pressure above the barometric pressure
        /// </summary>
        internal static ObdPidKey Boost => ObdPidKey.For(items.Value[0]);

        /// <summary>
        /// Acceleration of the vehicle from its speed
        /// </summary>
        internal static ObdPidKey Acceleration => ObdPidKey.For(items.Value[1]);

        /// <summary>
        /// Power of the engine from its fuel rate
        /// </summary>
        internal static ObdPidKey EnginePower => ObdPidKey.For(items.Value[3]);

        /// <summary>
        /// Torque of the engine from its fuel rate and speed
        /// </summary>
        internal static ObdPidKey EngineTorque => ObdPidKey.For(items.Value[4]);

        private static MeasuredItem[] CreateItems()
        {
            int number = FirstNumber;
            return new MeasuredItem[]
            {
                new BoostParameter(number++),
                new AccelerationParameter(number++),
                new AverageAccelerationParameter(number++),
                new EnginePowerParameter(number++),
                new EngineTorqueParameter(number++),
                new CommandedAirFuelParameter(number++),
                new ActualAirFuelParameter(number++),
                new FuelRemainingParameter(number++),
                new DistanceToEmptyParameter(number++),
                new IdealGasCalculator(number++),
                new AlternateGasCalculator(number++),
            };
        }
    }
}
