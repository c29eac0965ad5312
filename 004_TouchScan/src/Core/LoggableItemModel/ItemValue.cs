using App.Devices;
using ApplicationModel;

namespace LoggableItemModel
{
    /// <summary>
    /// The key of a value measured by a sensor of the phone (an axis of its accelerometer, gyroscope,
    /// magnetometer or attitude); the sensor runs while a page shows or logs such a value
    /// </summary>
    internal class ItemValue : ItemKey
    {
        private readonly ItemRecord record;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">Name that identifies the item</param>
        /// <param name="label">Name shown to the user</param>
        /// <param name="unitKind">Kind of unit of the value</param>
        /// <param name="range">Range of the value in metric units</param>
        /// <param name="record">Sensor that measures the value</param>
        internal ItemValue(string name, string label, ParameterKind unitKind, ValueRange range, ItemRecord record)
            : base(name, label, label, unitKind, range)
        {
            this.record = record;
        }

        /// <summary>
        /// The sensor that measures the value
        /// </summary>
        internal ItemRecord ToRecord()
        {
            return record;
        }
    }
}
