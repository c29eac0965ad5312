/*
 * Turns Android motion-sensor events into data points that the rest of the app receives. Readers
 * add themselves to the singleton and state which sensors they need. ApplyRegistrations merges
 * those needs, and RegisterSensors adds or removes Android listeners to match; ReleaseSensors
 * drops everything when no reader needs a sensor. OnSensorChanged converts each event by sensor
 * type (negated acceleration with a filtered linear part, gyroscope rates in degrees,
 * screen-adjusted rotation angles, raw magnetic field) and publishes the values under a fresh key
 * set. Calibrate averages rotation readings for a short window, so later attitude values are
 * reported relative to that average.
 */
using Android.Content;
using Android.Hardware;
using Android.OS;

using Android.Runtime;

using Android.Views;
using ApplicationModel;
using App.Localization;
using LoggableItemModel;

using System;
using System.Collections.Generic;
using System.Linq;

namespace App.Helpers
{
    partial class SensorListener : Java.Lang.Object, ISensorEventListener
    {
        /// <summary>
        /// Running low-pass estimate of the negated acceleration, updated on each accelerometer
        /// event in FilterReading. It starts at zero, so the first linear readings still hold most
        /// of gravity.
        /// </summary>
        private Reading filter = new Reading();
        /// <summary>
        /// Holds the attitude offsets that PublishOffsetReading adds, and collects the samples they
        /// are computed from while Calibrate runs.
        /// </summary>
        private MotionAccumulator motionTracker = new MotionAccumulator();
        private static SensorListener instance;
        /// <summary>
        /// Looked up when first needed by RegisterSensors, and disposed and cleared by
        /// ReleaseSensors, so a later registration looks it up again.
        /// </summary>
        private SensorManager sensorManager;
        /// <summary>
        /// Shared by RegisterSensors and ReleaseSensors to guard registeredSensors and the listener
        /// calls that change it.
        /// </summary>
        private object syncRoot = new object();
        /// <summary>
        /// Every reader whose RequiredSensors feed the registration set; AddSensorReader keeps any
        /// reader from appearing twice.
        /// </summary>
        private readonly List<ISensorReader> allReaders = new List<ISensorReader>();
        /// <summary>
        /// The sensor kinds currently registered with sensorManager, so each update registers or
        /// unregisters only the difference.
        /// </summary>
        private readonly HashSet<ItemRecord> registeredSensors = new HashSet<ItemRecord>();
        /// <summary>
        /// Default display, replaced on each registration; its Rotation chooses the axis remap for
        /// rotation-vector events.
        /// </summary>
        Display display;
        private SensorListener()
        {
        }


        /// <summary>
        /// Singleton instance of the sensor listener.
        /// </summary>
        internal static SensorListener Instance
            {
                // Created on first access and then reused for every later call.
                get { return instance ?? (instance = new SensorListener()); }
            }

        /// <summary>
        /// Triggers calibration of the orientation offsets.
        /// </summary>
        internal void Calibrate()
            {
                // The temporary reader asks for the rotation vector and the accelerometer, so
                // events arrive during the window even when no other reader needs them.
                SensorRequirements setting = new SensorRequirements(new ItemRecord[] { ItemRecord.Orientation, ItemRecord.Accelerometer });
                AddSensorReader(setting);
                // Start zeroes the offsets and sums, and each rotation reading counted before Stop
                // is added in PublishOffsetReading. The calling thread is blocked for three
                // seconds. If no reading is counted in that time, Stop leaves the offsets at the
                // zero that Start set.
                motionTracker.Start();
                System.Threading.Thread.Sleep(3000);
                motionTracker.Stop();
                // Removing the temporary reader drops these sensors again, unless another reader
                // still needs them.
                UnRegisterSensorReader(setting);
            }

            /// <summary>
            /// An exponential low-pass with weight 0.95 on the previous estimate, followed by the
            /// input minus that estimate, negated. It changes the shared filter, so each
            /// accelerometer event must call it exactly once. Example from a zero filter with ax =
            /// 10: filter.X becomes 0.5 and the result X is -(10 - 0.5) = -9.5. Under a steady
            /// input the estimate moves toward the input and the result moves toward zero.
            /// </summary>
            private Reading FilterReading(double ax, double ay, double az)
            {
                filter.X = .95 * filter.X + (1 - .95) * ax;
                filter.Y = .95 * filter.Y + (1 - .95) * ay;
                filter.Z = .95 * filter.Z + (1 - .95) * az;


            double afixX = -(ax - filter.X);
                double afixY = -(ay - filter.Y);
                double afixZ = -(az - filter.Z);

                return new Reading(afixX, afixY, afixZ);
            }

            /// <summary>
            /// Builds one data point per axis, with a fresh key set, a shared timestamp and the
            /// clock's sample rate, and publishes all three in one call.
            /// </summary>
            private static void PublishAccelerometer(Reading raw)
            {
                DateTime dt = AppCore.Clock.Current();
                SensorKeySet id = ItemKey.NewKey();
                SensorDataPoint data
                    = new SensorDataPoint((ItemKey)id.GetAccelerometerXKey(), dt, raw.X,
                        AppCore.Clock.GetCurrent().GetSampleRate());
                SensorDataPoint data1
                    = new SensorDataPoint((ItemKey)id.GetAccelerometerYKey(), dt, raw.Y,
                        AppCore.Clock.GetCurrent().GetSampleRate());
                SensorDataPoint data2
                    = new SensorDataPoint((ItemKey)id.GetAccelerometerZKey(), dt, raw.Z, AppCore.Clock.GetCurrent().GetSampleRate());
                AppCore.ApplicationContext.Publish(new PidValue[] { data, data1, data2 });
            }

            /// <summary>
            /// Same pattern as PublishAccelerometer, but with the linear-acceleration keys; it is
            /// given the output of FilterReading.
            /// </summary>
            private void PublishLinearAcceleration(Reading raw)
            {
                DateTime dt = AppCore.Clock.Current();
                SensorKeySet id = ItemKey.NewKey();

                SensorDataPoint data
                    = new SensorDataPoint((ItemKey)id.GetLinearAccelerationXKey(), dt, raw.X,
                        AppCore.Clock.GetCurrent().GetSampleRate());
                SensorDataPoint data1
                    = new SensorDataPoint((ItemKey)id.GetLinearAccelerationYKey(), dt, raw.Y,
                        AppCore.Clock.GetCurrent().GetSampleRate());
                SensorDataPoint data2
                    = new SensorDataPoint((ItemKey)id.GetLinearAccelerationZKey(), dt, raw.Z, AppCore.Clock.GetCurrent().GetSampleRate());
                AppCore.ApplicationContext.Publish(new PidValue[] { data, data1, data2 });
            }

            /// <summary>
            /// Notify listeners of gyroscope values.
            /// </summary>
            /// <param name="raw"></param>
            private static void PublishGyroscope(Reading raw)
            {
                DateTime dt = AppCore.Clock.Current();
                SensorKeySet id = ItemKey.NewKey();

            SensorDataPoint data
                    = new SensorDataPoint((ItemKey)id.GetGyroscopeXKey(), dt, raw.X,
                        AppCore.Clock.GetCurrent().GetSampleRate());
                SensorDataPoint data1
                    = new SensorDataPoint((ItemKey)id.GetGyroscopeYKey(), dt, raw.Y,
                        AppCore.Clock.GetCurrent().GetSampleRate());
                SensorDataPoint data2
                    = new SensorDataPoint((ItemKey)id.GetGyroscopeZKey(), dt, raw.Z,
                        AppCore.Clock.GetCurrent().GetSampleRate());
                AppCore.ApplicationContext.Publish(new PidValue[] { data, data1, data2 });
            }

            /// <summary>
            /// Notifies listeners of device attitude.
            /// </summary>
            /// <param name="raw"></param>
            private void PublishOffsetReading(Reading raw)
            {
                DateTime dt = AppCore.Clock.Current();
                // Accumulate adds the sample only while calibration runs. It receives the raw
                // angles, before any offset, so the offset is averaged from unadjusted values.
                motionTracker.Accumulate(raw);
                SensorKeySet id = ItemKey.NewKey();

            // Each published angle is the raw value plus the stored offset, which is minus the
            // calibration mean. Example: samples X = 4, 5 and 6 give an offset of -5, so a later
            // raw X of 7 is published as 2. The cast reaches the inherited offsets, because
            // MotionAccumulator hides X and Y with its own flag and count.
            SensorDataPoint data
                = new SensorDataPoint((ItemKey)id.GetOffsetXKey(), dt,
                        raw.X + ((Reading)motionTracker).X, AppCore.Clock.GetCurrent().GetSampleRate());
                SensorDataPoint data1
                    = new SensorDataPoint((ItemKey)id.GetOffsetYKey(), dt,
                        raw.Y + ((Reading)motionTracker).Y, AppCore.Clock.GetCurrent().GetSampleRate());
                // Only the X and Y angles are published for attitude.
                AppCore.ApplicationContext.Publish(new PidValue[] { data, data1 });
            }

            /// <summary>
            /// Notify listeners of magnetometer values.
            /// </summary>
            /// <param name="raw"></param>
            private static void PublishMagnetometer(Reading raw)
            {
                DateTime dt = AppCore.Clock.Current();
                SensorKeySet id = ItemKey.NewKey();

            SensorDataPoint data
                = new SensorDataPoint((ItemKey)id.GetMagnetometerXKey(), dt, raw.X,
                    AppCore.Clock.GetCurrent().GetSampleRate());
                SensorDataPoint data1
                    = new SensorDataPoint((ItemKey)id.GetMagnetometerYKey(), dt, raw.Y,
                        AppCore.Clock.GetCurrent().GetSampleRate());
                SensorDataPoint data2
                    = new SensorDataPoint((ItemKey)id.GetMagnetometerZKey(), dt, raw.Z,
                        AppCore.Clock.GetCurrent().GetSampleRate());
                AppCore.ApplicationContext.Publish(new PidValue[] { data, data1, data2 });
            }

            /// <summary>
            /// A reader that is already present is ignored. Registrations are recomputed before the
            /// handler is attached, so the new reader's needs take effect at once; later changes
            /// arrive through OnReaderChanged.
            /// </summary>
            internal void AddSensorReader(ISensorReader sensorReader)
            {
                if (!allReaders.Contains(sensorReader))
                {
                    allReaders.Add(sensorReader);
                    ApplyRegistrations();
                    sensorReader.RequiredSensorsChanged += new EventHandler(OnReaderChanged);
                }
            }

            /// <summary>
            /// Stops listening for device sensor events.
            /// </summary>
            public void UnRegisterSensorReader(ISensorReader sensorReader)
            {
                // A reader that is not present is ignored. The handler is detached using a new
                // delegate, which C# matches by target and method, so it removes the one attached
                // in AddSensorReader. The recomputed set then drops sensors no remaining reader
                // needs.
                if (allReaders.Contains(sensorReader))
                {
                    allReaders.Remove(sensorReader);
                    sensorReader.RequiredSensorsChanged -= new EventHandler(OnReaderChanged);

                    ApplyRegistrations();
                }
            }

            /// <summary>
            /// Any failure while re-registering is logged instead of being thrown back to the code
            /// that raised RequiredSensorsChanged.
            /// </summary>
            void OnReaderChanged(object sender, EventArgs e)
            {
                try
                {
                    ApplyRegistrations();
                }
                catch (Exception ex)
                {
                    AppCore.ErrorReporter.LogException(ex);
                }
            }

            /// <summary>
            /// Re-runs ApplyRegistrations on demand, apart from the reader events.
            /// </summary>
            internal void RequestRefresh()
            {
                ApplyRegistrations();
            }

            /// <summary>
            /// Merges the RequiredSensors of all readers into one set, so a sensor needed by two
            /// readers is registered once; a reader returning null adds nothing.
            /// </summary>
            private void ApplyRegistrations()
            {
                HashSet<ItemRecord> newSettings = new HashSet<ItemRecord>();

                foreach (ISensorReader sr in allReaders)
                {
                    ItemRecord[] settings = sr.RequiredSensors;
                    if (settings != null)
                        foreach (ItemRecord setting in settings)
                            newSettings.Add(setting);

                }

                // When no sensor is needed, everything is unregistered and the manager and display
                // are released, instead of registering an empty set.
                if (newSettings.Count == 0)
                {
                    ReleaseSensors();
                    return;
                }

                RegisterSensors(newSettings.ToArray());
            }

            /// <summary>
            /// Constructor the Xamarin Java bridge uses when it wraps an existing Java object
            /// handle.
            /// </summary>
            public SensorListener(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
            {
            }

        internal void RegisterSensors(ItemRecord[] selectedSensors)
            {
                // A null argument throws. An empty array unregisters every registered kind but,
                // unlike ReleaseSensors, keeps the manager and display.
                if (selectedSensors == null)
                    throw new ArgumentNullException(StringTable.DecodeText198());

                // The manager is looked up only when it is absent.
                if (sensorManager == null)
                    sensorManager = Android.App.Application.Context.GetSystemService(StringTable.DecodeText199()) as SensorManager;

                // If the system service is unavailable, nothing is registered and the display is
                // not updated.
                if (sensorManager != null)
                {
                    // Only these four kinds are compared; any other value in selectedSensors is
                    // ignored here.
                    ItemRecord[] allSetting = new ItemRecord[] {ItemRecord.Accelerometer, ItemRecord.Gyroscope,
                        ItemRecord.Orientation, ItemRecord.Magnetic};

                    lock (syncRoot)
                    {
                        foreach (ItemRecord setting in allSetting)
                        {
                            // Example: with {Accelerometer, Gyroscope} registered and
                            // {Accelerometer, Magnetic} selected, Magnetic is registered,
                            // Gyroscope is unregistered and Accelerometer is left alone.
                            bool isContain = selectedSensors.Contains(setting);

                            if (isContain && !registeredSensors.Contains(setting))
                            {
                                SensorType type = ToSensorType(setting);

                                // Events from this sensor reach OnSensorChanged at the normal
                                // delay rate.
                                sensorManager.RegisterListener(this, sensorManager.GetDefaultSensor(type), SensorDelay.Normal);
                                registeredSensors.Add(setting);
                            }
                            else if (!isContain && registeredSensors.Contains(setting))
                            {
                                SensorType type = ToSensorType(setting);

                                sensorManager.UnregisterListener(this, sensorManager.GetDefaultSensor(type));
                                registeredSensors.Remove(setting);
                            }
                        }
                    }
                    // The display is replaced on each call; OnSensorChanged reads its Rotation for
                    // rotation-vector events.
                    using (IWindowManager winMgr = Android.App.Application.Context.GetSystemService(StringTable.DecodeText149()).JavaCast<IWindowManager>())
                    {
                        display = winMgr.DefaultDisplay;
                    }
                }
            }

            /// <summary>
            /// Orientation maps to the rotation-vector sensor, so RegisterSensors never registers
            /// the platform orientation sensor. Any value other than the four handled here throws.
            /// </summary>
            private static SensorType ToSensorType(ItemRecord setting)
            {
                switch (setting)
                {
                    case ItemRecord.Accelerometer:
                        return SensorType.Accelerometer;
                    case ItemRecord.Gyroscope:
                        return SensorType.Gyroscope;
                    case ItemRecord.Orientation:
                        return SensorType.RotationVector;
                    case ItemRecord.Magnetic:
                        return SensorType.MagneticField;
                    default:
                        throw new Exception(StringTable.DecodeText197());
                }
            }

            /// <summary>
            /// Releases associated resources.
            /// </summary>
            internal void ReleaseSensors()
            {
                // UnregisterListener without a sensor removes this listener from all sensors at
                // once. The lock keeps this from interleaving with RegisterSensors.
                lock (syncRoot)
                {
                    if (registeredSensors.Count > 0)
                    {
                        sensorManager.UnregisterListener(this);
                        registeredSensors.Clear();
                    }
                }

                // The using blocks dispose the wrappers while the fields are cleared. A null field
                // is skipped by using, so a second call does nothing more.
                using (SensorManager sm = sensorManager)
                {
                    sensorManager = null;
                }
                using (Display oldDisplay = display)
                {
                    display = null;
                }
            }

            /// <summary>
            /// Accuracy changes are ignored.
            /// </summary>
            public void OnAccuracyChanged(Sensor sensor, [GeneratedEnum] SensorStatus status)
            {
            }

            /// <summary>
            /// Exceptions from converting or publishing are caught and logged here, not thrown back
            /// into the Android callback.
            /// </summary>
            public void OnSensorChanged(SensorEvent e)
            {
                try
                {
                    SensorType st = e.Sensor.Type;
                    switch (st)
                    {
                        case SensorType.Accelerometer:
                            Reading rawAccel = ParseRawSensorValues(e);
                            if (rawAccel != null)
                            {
                                // The values are negated in place before both uses, so the
                                // published acceleration and the filter input both carry the sign
                                // flip.
                                rawAccel.Negate();
                                PublishAccelerometer(rawAccel);
                                PublishLinearAcceleration(FilterReading(rawAccel.X, rawAccel.Y, rawAccel.Z));
                            }
                            break;
                        case SensorType.Gyroscope:
                            Reading rawGyro = ParseRawSensorValues(e);
                            if (rawGyro != null)
                            {
                                // Converts angular rate from radians to degrees per second; 1
                                // rad/s becomes about 57.3.
                                rawGyro.X *= (180 / Math.PI);
                                rawGyro.Y *= (180 / Math.PI);
                                rawGyro.Z *= (180 / Math.PI);
                                PublishGyroscope(rawGyro);
                            }
                            break;
                        case SensorType.RotationVector:
                            // The display comes from RegisterSensors; its rotation chooses the
                            // axis remap in ToRotationReading.
                            Reading values = ToRotationReading(e, display.Rotation);

                            if (values != null)
                                PublishOffsetReading(values);
                            break;
                        case SensorType.MagneticField:
                            Reading rawMagnet = ParseRawSensorValues(e);
                            if (rawMagnet != null)
                                PublishMagnetometer(rawMagnet);
                            break;
                        // RegisterSensors never registers this type, because Orientation maps to
                        // the rotation vector; any such event is dropped here.
                        case SensorType.Orientation:
                            break;
                    }
                }
                catch (Exception ex)
                {
                    AppCore.ErrorReporter.LogException(ex);
                }
            }

            #region Orientation Helpers


            /// <summary>
            /// Returns the first three values, or null when fewer than three arrive, and the caller
            /// then skips publishing. The value list is disposed if it implements IDisposable.
            /// </summary>
            private static Reading ParseRawSensorValues(SensorEvent e)
            {
                Reading raw = null;

                IList<float> values = e.Values;
                using (values as IDisposable)
                {
                    if (values != null && values.Count >= 3)
                    {
                        raw = new Reading(values[0], values[1], values[2]);
                    }
                }

                return raw;
            }


            /// <summary>
            /// Copies every value, not just three, because a rotation-vector event can carry more
            /// than three components and GetRotationMatrixFromVector accepts them.
            /// </summary>
            private static float[] ToFloatArray(SensorEvent e)
            {
                float[] values = null;



                IList<float> values1 = e.Values;
                using (values1 as IDisposable)
                {
                    if (values1 != null)
                    {
                        values = new float[values1.Count];

                        for (int i = 0; i < values1.Count; i++)
                            values[i] = values1[i];
                    }
                }

                return values;
            }



            private static Reading ToRotationReading(SensorEvent e, SurfaceOrientation screenRotation)
            {
                // A 16-element array receives the matrix in 4x4 form, which both
                // GetRotationMatrixFromVector and RemapCoordinateSystem accept.
                float[] rotationMatrix = new float[16];
                float[] values = ToFloatArray(e);

                if (values == null)
                    return null;

                SensorManager.GetRotationMatrixFromVector(rotationMatrix, values);

                //Finding where the phone is pointing
                float[] adjustedRotationMatrix = new float[16];

                // The remap aligns the matrix axes with how the screen is turned; unknown
                // rotations fall back to the portrait mapping.
                switch (screenRotation)
                {
                    case SurfaceOrientation.Rotation0: //portrait
                    default:
                                                       //x- east, y - north, z - sky
                        SensorManager.RemapCoordinateSystem(rotationMatrix, Android.Hardware.Axis.X, Android.Hardware.Axis.Z, adjustedRotationMatrix);
                        break;
                    case SurfaceOrientation.Rotation90: //landscape
                        SensorManager.RemapCoordinateSystem(rotationMatrix, Android.Hardware.Axis.Z,
                            Android.Hardware.Axis.MinusX, adjustedRotationMatrix);
                        break;
                    case SurfaceOrientation.Rotation180: //reverse portrait
                        SensorManager.RemapCoordinateSystem(rotationMatrix, Android.Hardware.Axis.MinusX,
                            Android.Hardware.Axis.MinusZ, adjustedRotationMatrix);
                        break;
                    case SurfaceOrientation.Rotation270: //reverse landscape
                        SensorManager.RemapCoordinateSystem(rotationMatrix, Android.Hardware.Axis.MinusZ, Android.Hardware.Axis.X, adjustedRotationMatrix);
                        break;
                }

                //Transform rotation matrix into azimuth/pitch/roll
                float[] orientation = new float[3];
                // GetOrientation fills index 0 with azimuth, index 1 with pitch and index 2 with
                // roll, all in radians.
                SensorManager.GetOrientation(adjustedRotationMatrix, orientation);

                //Convert radians to degrees
                double yaw = -orientation[2] * 180.0 / Java.Lang.Math.Pi;
                double pitch = -orientation[1] * 180.0 / Java.Lang.Math.Pi;
                double roll = orientation[0] * 180.0 / Java.Lang.Math.Pi;

                // The returned X is the negated index-2 angle, Y is the negated index-1 angle and
                // Z is the index-0 angle, each in degrees. For example, an index-1 value of π/2
                // gives Y = -90.
                return new Reading(yaw, pitch, roll);
            }
            #endregion
        
    }
}
