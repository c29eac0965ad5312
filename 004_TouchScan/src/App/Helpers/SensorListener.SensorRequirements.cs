/*
 * Holds the sensor records a reader requires, fixed at construction. It exposes them along with a
 * change event that subclasses can raise through OnRequiredSensorsChanged.
 */
using System;

namespace App.Helpers
{
    /// <summary>
    /// This class handles the device sensors
    /// </summary>
    internal partial class SensorListener : Java.Lang.Object, Android.Hardware.ISensorEventListener
    {
        private class SensorRequirements : LoggableItemModel.ISensorReader
        {
            private readonly LoggableItemModel.ItemRecord[] requiredSensors;

            public SensorRequirements(LoggableItemModel.ItemRecord[] requiredSensors) // Initialize
            {
                this.requiredSensors = requiredSensors;
            }

            /// <summary>
            /// Returns the array itself, so changes a caller makes to its elements change what this
            /// object reports.
            /// </summary>
            public LoggableItemModel.ItemRecord[] RequiredSensors
            {
                get
                {
                    return requiredSensors;
                }
            }

            public event EventHandler RequiredSensorsChanged;
            protected void OnRequiredSensorsChanged(EventArgs args)
            {
                // Copying the delegate to a local first means a handler removed on another thread
                // between the null check and the call cannot cause a NullReferenceException.
                EventHandler handler = RequiredSensorsChanged;
                if (handler != null)
                {
                    handler(this, args);
                }
            }
        }
    }
}
