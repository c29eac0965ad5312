using System;
using ApplicationModel;

namespace LoggableItemModel
{
    /// <summary>
    /// A value of one axis of a phone sensor
    /// </summary>
    internal class SensorDataPoint : PidValue
    {
        /// <param name="key">Key of the axis</param>
        /// <param name="time">Time of the sensor event</param>
        /// <param name="value">Value of the axis</param>
        /// <param name="sampleRate">Samples a second (the sensors' rate, which the value does not keep)</param>
        internal SensorDataPoint(ItemKey key, DateTime time, double value, double sampleRate)
            : base(key, time, value)
        {
        }
    }
}
