using System;
using ApplicationModel;

namespace LoggableItemModel
{
    /// <summary>
    /// A value of one axis of a phone sensor, with the rate the sensors are sampled at
    /// </summary>
    internal class SensorDataPoint : PidValue
    {
        private readonly double sampleRate;

        /// <param name="key">Key of the axis</param>
        /// <param name="time">Time of the sensor event</param>
        /// <param name="value">Value of the axis</param>
        /// <param name="sampleRate">Samples a second</param>
        internal SensorDataPoint(ItemKey key, DateTime time, double value, double sampleRate)
            : base(key, time, value)
        {
            this.sampleRate = sampleRate;
        }

        internal double GetSampleRate()
        {
            return sampleRate;
        }
    }
}
