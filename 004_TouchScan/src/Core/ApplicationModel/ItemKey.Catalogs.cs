using System;
using App.Devices;
using LoggableItemModel;
using WelmeBex.Resources.General;

namespace ApplicationModel
{
    public partial class ItemKey
    {
        private static readonly Lazy<ObdKeys> obdKeys = new Lazy<ObdKeys>(() => new ObdKeys());
        private static readonly Lazy<CommonKeys> commonKeys = new Lazy<CommonKeys>(() => new CommonKeys());
        private static readonly Lazy<ExtendedKeys> extendedKeys = new Lazy<ExtendedKeys>(() => new ExtendedKeys());
        private static readonly Lazy<AuxiliaryKeys> auxiliaryKeys = new Lazy<AuxiliaryKeys>(() => new AuxiliaryKeys());
        private static readonly Lazy<PerformanceKeys> performanceKeys = new Lazy<PerformanceKeys>(() => new PerformanceKeys());
        private static readonly Lazy<KnownKeys> knownKeys = new Lazy<KnownKeys>(() => new KnownKeys());
        private static readonly Lazy<DefaultKeys> defaultKeys = new Lazy<DefaultKeys>(() => new DefaultKeys());
        private static readonly Lazy<DerivedKeys> derivedKeys = new Lazy<DerivedKeys>(() => new DerivedKeys());
        private static readonly Lazy<ParameterSet> parameterSet = new Lazy<ParameterSet>(() => new ParameterSet());
        private static readonly Lazy<SensorKeySet> sensorKeys = new Lazy<SensorKeySet>(() => new SensorKeySet());
        private static readonly Lazy<LocationKeys> locationKeys = new Lazy<LocationKeys>(() => new LocationKeys());

        /// <summary>
        /// The OBD-II items other parts of the application name
        /// </summary>
        internal static ObdKeys GetObdKeys()
        {
            return obdKeys.Value;
        }

        /// <summary>
        /// The items of the gauges of the default dashboards
        /// </summary>
        internal static CommonKeys GetCommonKeys()
        {
            return commonKeys.Value;
        }

        /// <summary>
        /// The calculated item of the default dashboards
        /// </summary>
        internal static ExtendedKeys GetExtendedKeys()
        {
            return extendedKeys.Value;
        }

        /// <summary>
        /// The item of the sensors dashboard
        /// </summary>
        internal static AuxiliaryKeys GetAuxiliaryKeys()
        {
            return auxiliaryKeys.Value;
        }

        /// <summary>
        /// The items of the side gauges of the performance screen
        /// </summary>
        internal static PerformanceKeys GetPerformanceKeys()
        {
            return performanceKeys.Value;
        }

        /// <summary>
        /// The items shown when nothing was chosen yet
        /// </summary>
        internal static KnownKeys GetKnownKeys()
        {
            return knownKeys.Value;
        }

        /// <summary>
        /// The key of a gauge whose item is not chosen yet
        /// </summary>
        internal static DefaultKeys GetDefaults()
        {
            return defaultKeys.Value;
        }

        /// <summary>
        /// Values worked out from other items
        /// </summary>
        internal static DerivedKeys Sensors => derivedKeys.Value;

        /// <summary>
        /// The calculated values of the default dashboards
        /// </summary>
        internal static ParameterSet GetCurrent()
        {
            return parameterSet.Value;
        }

        /// <summary>
        /// The values of the phone's sensors
        /// </summary>
        internal static SensorKeySet NewKey()
        {
            return sensorKeys.Value;
        }

        /// <summary>
        /// The values of the phone's position
        /// </summary>
        internal static LocationKeys GetPositionGroup()
        {
            return locationKeys.Value;
        }

        internal class ObdKeys
        {
            internal readonly ObdPidKey VehicleSpeed = ObdPidKey.For(Parameter.Table.Parameter13Slot0);
            internal readonly ObdPidKey EngineRpm = ObdPidKey.For(Parameter.Table.Parameter12Slot0);
            internal readonly ObdPidKey MonitorStatus = ObdPidKey.For(Parameter.Table.Parameter1Slot0);
            internal readonly ObdPidKey FreezeFrameTroubleCode = ObdPidKey.For(Parameter.Table.Parameter2Slot0);
            internal readonly ObdPidKey DriveCycleMonitorStatus = ObdPidKey.For(Parameter.Table.Parameter65Slot0);
            internal readonly ObdPidKey DtcCount = (ObdPidKey)ValueModel.ItemRegistry.Register(new CountKey(Parameter.Table.Parameter1Slot0, "DtcCount", Strings.DtcCountText));
        }

        internal class CommonKeys
        {
            internal readonly ObdPidKey FirstGauge = ObdPidKey.For(Parameter.Table.Parameter13Slot0);
            internal readonly ObdPidKey SecondGauge = ObdPidKey.For(Parameter.Table.Parameter12Slot0);
            internal readonly ObdPidKey ThirdGauge = ObdPidKey.For(Parameter.Table.Parameter5Slot0);
            internal readonly ObdPidKey FourthGauge = ObdPidKey.For(Parameter.Table.Parameter4Slot0);
            internal readonly ObdPidKey FifthGauge = ObdPidKey.For(Parameter.Table.Parameter15Slot0);
            internal readonly ObdPidKey SixthGauge = ObdPidKey.For(Parameter.Table.Parameter17Slot0);
        }

        internal class ExtendedKeys
        {
            internal readonly ObdPidKey FirstGauge = VehicleModel.WrappedItem.Boost;
        }

        internal class AuxiliaryKeys
        {
            internal ObdPidKey GetDefaultGauge()
            {
                return VehicleModel.WrappedItem.Acceleration;
            }
        }

        internal class PerformanceKeys
        {
            private readonly ItemKey deceleration;

            internal PerformanceKeys()
            {
                deceleration = ValueModel.ItemRegistry.Register(new DerivedKey("Deceleration", Strings.DecelerationText, ParameterKind.Acceleration, new ValueRange(0d, 10d),
                    new ItemKey[] { VehicleModel.WrappedItem.Acceleration }, values => Math.Max(0d, -values[0])));
            }

            /// <summary>
            /// Acceleration of the vehicle
            /// </summary>
            internal ItemKey GetAcceleration()
            {
                return VehicleModel.WrappedItem.Acceleration;
            }

            /// <summary>
            /// Deceleration of the vehicle (its acceleration when it slows down), zero while it speeds up
            /// </summary>
            internal ItemKey GetDeceleration()
            {
                return deceleration;
            }
        }

        internal class KnownKeys
        {
            internal readonly ObdPidKey FirstDefaultKey = ObdPidKey.For(Parameter.Table.Parameter13Slot0);
            internal readonly ObdPidKey SecondDefaultKey = ObdPidKey.For(Parameter.Table.Parameter12Slot0);
        }

        internal class DefaultKeys
        {
            /// <summary>
            /// No item: a gauge that shows nothing until its item is chosen
            /// </summary>
            internal readonly ItemKey Undefined = ValueModel.ItemRegistry.Register(new ItemKey("Undefined", string.Empty, string.Empty, ParameterKind.None, null));
        }

        internal class DerivedKeys
        {
            private const double SeaLevelPressure = 101.325;

            /// <summary>
            /// Length of the acceleration vector of the phone's accelerometer
            /// </summary>
            internal readonly ItemKey AccelerometerVectorSum = ValueModel.ItemRegistry.Register(new DerivedKey("AccelerationVector", Strings.AccelerationVectorText, ParameterKind.Acceleration, new ValueRange(0d, 20d),
                new ItemKey[] { NewKey().GetAccelerometerXKey(), NewKey().GetAccelerometerYKey(), NewKey().GetAccelerometerZKey() },
                values => Math.Sqrt(values[0] * values[0] + values[1] * values[1] + values[2] * values[2])));

            /// <summary>
            /// Altitude in metres of the standard atmosphere for the barometric pressure in kPa
            /// </summary>
            internal readonly ItemKey AltitudeFromBarometricPressure = ValueModel.ItemRegistry.Register(new DerivedKey("BarometricAltitude", Strings.BarometricAltitudeText, ParameterKind.Altitude, new ValueRange(-500d, 9000d),
                new ItemKey[] { ObdPidKey.For(Parameter.Table.Parameter51Slot0) },
                values => 44330.8 * (1d - Math.Pow(values[0] / SeaLevelPressure, 0.190263))));
        }
    }
}
