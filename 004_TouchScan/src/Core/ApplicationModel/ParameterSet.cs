using App.Devices;

namespace ApplicationModel
{
    /// <summary>
    /// The engine values of the default dashboards: fuel rate, power and torque
    /// </summary>
    internal class ParameterSet : KeyGroup
    {
        internal ParameterSet()
            : base("Engine")
        {
        }

        /// <summary>
        /// Fuel rate of the engine
        /// </summary>
        internal ItemKey GetFirstParameter()
        {
            return ObdPidKey.For(Parameter.Table.Parameter94Slot0);
        }

        /// <summary>
        /// Power of the engine
        /// </summary>
        internal ItemKey GetSecondParameter()
        {
            return VehicleModel.WrappedItem.EnginePower;
        }

        /// <summary>
        /// Torque of the engine
        /// </summary>
        internal ItemKey GetThirdParameter()
        {
            return VehicleModel.WrappedItem.EngineTorque;
        }

        internal override ItemKey[] GetKeys()
        {
            return new ItemKey[] { GetFirstParameter(), GetSecondParameter(), GetThirdParameter() };
        }
    }
}
