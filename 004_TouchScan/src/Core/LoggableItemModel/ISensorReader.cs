using System;

namespace LoggableItemModel
{
    /// <summary>
    /// A user of the phone's sensors: the sensor listener keeps listening to the sensors its readers require
    /// </summary>
    internal interface ISensorReader
    {
        /// <summary>
        /// The sensors the reader needs now; null for none
        /// </summary>
        ItemRecord[] RequiredSensors { get; }

        /// <summary>
        /// Raised when <see cref="RequiredSensors"/> changed
        /// </summary>
        event EventHandler RequiredSensorsChanged;
    }
}
