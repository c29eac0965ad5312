using App.Devices;
using ApplicationModel;
using WelmeBex.Resources.General;

namespace LoggableItemModel
{
    /// <summary>
    /// The values measured by the phone's sensors, one per axis
    /// </summary>
    internal class SensorKeySet : KeyGroup
    {
        private static readonly ValueRange AccelerationRange = new ValueRange(-20d, 20d);
        private static readonly ValueRange RotationRange = new ValueRange(-10d, 10d);
        private static readonly ValueRange AttitudeRange = new ValueRange(-180d, 180d);
        private static readonly ValueRange FieldRange = new ValueRange(-100d, 100d);

        private readonly ItemValue[] keys;

        internal SensorKeySet()
            : base("PhoneSensors")
        {
            keys = new ItemValue[]
            {
                new ItemValue("AccelerometerX", Strings.AccelerometerXText, ParameterKind.Acceleration, AccelerationRange, ItemRecord.Accelerometer),
                new ItemValue("AccelerometerY", Strings.AccelerometerYText, ParameterKind.Acceleration, AccelerationRange, ItemRecord.Accelerometer),
                new ItemValue("AccelerometerZ", Strings.AccelerometerZText, ParameterKind.Acceleration, AccelerationRange, ItemRecord.Accelerometer),
                new ItemValue("LinearAccelerationX", Strings.LinearAccelerationXText, ParameterKind.Acceleration, AccelerationRange, ItemRecord.Accelerometer),
                new ItemValue("LinearAccelerationY", Strings.LinearAccelerationYText, ParameterKind.Acceleration, AccelerationRange, ItemRecord.Accelerometer),
                new ItemValue("LinearAccelerationZ", Strings.LinearAccelerationZText, ParameterKind.Acceleration, AccelerationRange, ItemRecord.Accelerometer),
                new ItemValue("GyroscopeX", Strings.GyroscopeXText, ParameterKind.RotationRate, RotationRange, ItemRecord.Gyroscope),
                new ItemValue("GyroscopeY", Strings.GyroscopeYText, ParameterKind.RotationRate, RotationRange, ItemRecord.Gyroscope),
                new ItemValue("GyroscopeZ", Strings.GyroscopeZText, ParameterKind.RotationRate, RotationRange, ItemRecord.Gyroscope),
                new ItemValue("TiltX", Strings.TiltXText, ParameterKind.Angle, AttitudeRange, ItemRecord.Orientation),
                new ItemValue("TiltY", Strings.TiltYText, ParameterKind.Angle, AttitudeRange, ItemRecord.Orientation),
                new ItemValue("MagnetometerX", Strings.MagnetometerXText, ParameterKind.MagneticField, FieldRange, ItemRecord.Magnetic),
                new ItemValue("MagnetometerY", Strings.MagnetometerYText, ParameterKind.MagneticField, FieldRange, ItemRecord.Magnetic),
                new ItemValue("MagnetometerZ", Strings.MagnetometerZText, ParameterKind.MagneticField, FieldRange, ItemRecord.Magnetic),
            };
        }

        internal ItemValue GetAccelerometerXKey() { return keys[0]; }

        internal ItemValue GetAccelerometerYKey() { return keys[1]; }

        internal ItemValue GetAccelerometerZKey() { return keys[2]; }

        internal ItemValue GetLinearAccelerationXKey() { return keys[3]; }

        internal ItemValue GetLinearAccelerationYKey() { return keys[4]; }

        internal ItemValue GetLinearAccelerationZKey() { return keys[5]; }

        internal ItemValue GetGyroscopeXKey() { return keys[6]; }

        internal ItemValue GetGyroscopeYKey() { return keys[7]; }

        internal ItemValue GetGyroscopeZKey() { return keys[8]; }

        internal ItemValue GetOffsetXKey() { return keys[9]; }

        internal ItemValue GetOffsetYKey() { return keys[10]; }

        internal ItemValue GetMagnetometerXKey() { return keys[11]; }

        internal ItemValue GetMagnetometerYKey() { return keys[12]; }

        internal ItemValue GetMagnetometerZKey() { return keys[13]; }

        /// <summary>
        /// The first value charted or shown by default: acceleration across the phone
        /// </summary>
        internal ItemValue PrimarySensor => keys[0];

        /// <summary>
        /// The second value charted or shown by default: acceleration along the phone
        /// </summary>
        internal ItemValue SecondarySensor => keys[1];

        internal override ItemKey[] GetKeys()
        {
            return keys;
        }
    }
}
