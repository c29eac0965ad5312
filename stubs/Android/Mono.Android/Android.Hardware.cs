// Stand-in for Mono.Android's Android.Hardware namespace: the sensor manager. The phone has no
// sensors (GetDefaultSensor gives null), so registered listeners hear no readings. The
// rotation-matrix helpers compute as Android's do.
using System;
using System.Collections.Generic;
using Android.OS;

namespace Android.Hardware
{
    public enum SensorType
    {
        Accelerometer = 1,
        MagneticField = 2,
        Orientation = 3,
        Gyroscope = 4,
        Gravity = 9,
        RotationVector = 11,
    }

    public enum SensorDelay
    {
        Normal = 3,
    }

    public enum SensorStatus
    {
        Unreliable = 0,
        AccuracyHigh = 3,
    }

    public enum Axis
    {
        X = 1,
        Y = 2,
        Z = 3,
        MinusX = 129,
        MinusY = 130,
        MinusZ = 131,
    }

    public sealed class Sensor : Java.Lang.Object
    {
        internal Sensor(SensorType type) => Type = type;

        public SensorType Type { get; }
        public string Name => "Stand-in " + Type;
    }

    public sealed class SensorEvent : Java.Lang.Object
    {
        internal SensorEvent(Sensor sensor, IList<float> values) => (Sensor, Values, Timestamp) = (sensor, values, SystemClock.UptimeMillis() * 1000000);

        public Sensor Sensor { get; }
        public IList<float> Values { get; }
        public SensorStatus Accuracy => SensorStatus.AccuracyHigh;
        public long Timestamp { get; }
    }

    public interface ISensorEventListener : Android.Runtime.IJavaObject
    {
        void OnAccuracyChanged(Sensor sensor, SensorStatus accuracy);

        void OnSensorChanged(SensorEvent e);
    }

    public sealed class SensorManager : Java.Lang.Object
    {
        internal static readonly SensorManager Phone = new SensorManager();
        private readonly Dictionary<SensorType, Sensor> sensors = new Dictionary<SensorType, Sensor>();
        private readonly List<(ISensorEventListener listener, Sensor sensor)> listeners = new List<(ISensorEventListener, Sensor)>();

        private SensorManager() { }

        /// <summary>The sensor of that type, or null when the host has given no readings of it.</summary>
        public Sensor GetDefaultSensor(SensorType type)
        {
            lock (listeners)
                return sensors.TryGetValue(type, out Sensor sensor) ? sensor : null;
        }

        public bool RegisterListener(ISensorEventListener listener, Sensor sensor, SensorDelay rate)
        {
            if (listener == null || sensor == null)
                return false;
            lock (listeners)
                listeners.Add((listener, sensor));
            return true;
        }

        public void UnregisterListener(ISensorEventListener listener)
        {
            lock (listeners)
                listeners.RemoveAll(l => l.listener == listener);
        }

        public void UnregisterListener(ISensorEventListener listener, Sensor sensor)
        {
            lock (listeners)
                listeners.RemoveAll(l => l.listener == listener && l.sensor == sensor);
        }

        public static void GetRotationMatrixFromVector(float[] R, float[] rotationVector)
        {
            float q1 = rotationVector[0], q2 = rotationVector[1], q3 = rotationVector[2];
            float q0 = rotationVector.Length >= 4 ? rotationVector[3] : Math.Max(0, 1 - q1 * q1 - q2 * q2 - q3 * q3);
            if (rotationVector.Length < 4)
                q0 = (float)Math.Sqrt(q0);
            float sq1 = 2 * q1 * q1, sq2 = 2 * q2 * q2, sq3 = 2 * q3 * q3;
            float q1q2 = 2 * q1 * q2, q3q0 = 2 * q3 * q0, q1q3 = 2 * q1 * q3, q2q0 = 2 * q2 * q0, q2q3 = 2 * q2 * q3, q1q0 = 2 * q1 * q0;
            if (R.Length == 9)
            {
                R[0] = 1 - sq2 - sq3; R[1] = q1q2 - q3q0; R[2] = q1q3 + q2q0;
                R[3] = q1q2 + q3q0; R[4] = 1 - sq1 - sq3; R[5] = q2q3 - q1q0;
                R[6] = q1q3 - q2q0; R[7] = q2q3 + q1q0; R[8] = 1 - sq1 - sq2;
            }
            else if (R.Length == 16)
            {
                R[0] = 1 - sq2 - sq3; R[1] = q1q2 - q3q0; R[2] = q1q3 + q2q0; R[3] = 0;
                R[4] = q1q2 + q3q0; R[5] = 1 - sq1 - sq3; R[6] = q2q3 - q1q0; R[7] = 0;
                R[8] = q1q3 - q2q0; R[9] = q2q3 + q1q0; R[10] = 1 - sq1 - sq2; R[11] = 0;
                R[12] = R[13] = R[14] = 0; R[15] = 1;
            }
        }

        public static float[] GetOrientation(float[] R, float[] values)
        {
            if (R.Length == 9)
            {
                values[0] = (float)Math.Atan2(R[1], R[4]);
                values[1] = (float)Math.Asin(-R[7]);
                values[2] = (float)Math.Atan2(-R[6], R[8]);
            }
            else
            {
                values[0] = (float)Math.Atan2(R[1], R[5]);
                values[1] = (float)Math.Asin(-R[9]);
                values[2] = (float)Math.Atan2(-R[8], R[10]);
            }
            return values;
        }

        public static bool RemapCoordinateSystem(float[] inR, Axis X, Axis Y, float[] outR)
        {
            if (inR == outR)
                return false;
            int x = (int)X, y = (int)Y;
            if ((x & 0x7C) != 0 || (y & 0x7C) != 0 || (x & 3) == (y & 3))
                return false;
            int z = x ^ y;
            int xi = (x & 3) - 1, yi = (y & 3) - 1, zi = (z & 3) - 1;
            int axisY = (zi + 1) % 3, axisZ = (zi + 2) % 3;
            if (((xi ^ axisY) | (yi ^ axisZ)) != 0)
                z ^= 0x80;
            bool sx = x >= 0x80, sy = y >= 0x80, sz = z >= 0x80;
            int rowLength = outR.Length == 16 ? 4 : 3;
            for (int j = 0; j < 3; j++)
            {
                int offset = j * rowLength;
                for (int i = 0; i < 3; i++)
                {
                    if (xi == i) outR[offset + i] = sx ? -inR[offset + 0] : inR[offset + 0];
                    if (yi == i) outR[offset + i] = sy ? -inR[offset + 1] : inR[offset + 1];
                    if (zi == i) outR[offset + i] = sz ? -inR[offset + 2] : inR[offset + 2];
                }
            }
            if (outR.Length == 16)
            {
                outR[3] = outR[7] = outR[11] = outR[12] = outR[13] = outR[14] = 0;
                outR[15] = 1;
            }
            return true;
        }
    }
}
