namespace App.Devices
{
    internal enum ConnectionState
    {
        Disconnected = 0,
        Connected = 1
    }

    internal enum PumpMode
    {
        Off = 0,
        Low = 1,
        Medium = 2,
        High = 3,
        Mode4 = 4
    }

    internal enum HeaterState
    {
        State0 = 0,
        State1 = 1,
        State2 = 2,
        State3 = 3,
        State4 = 4,
        State5 = 5,
        State6 = 6
    }

    internal enum FrameType
    {
        Frame16 = 16,
        Frame17 = 17,
        Frame18 = 18,
        Frame33 = 33,
        Frame34 = 34,
        Frame120 = 120,
    }

    public interface IParameterSource
    {
        string Name
        {
            get;
        }

        string Unit
        {
            get;
        }

        DeviceAddress Range
        {
            get;
        }
    }

    /// <summary>
    /// Represents the min and max data states.
    /// </summary>
    public enum SensorBound
    {
        [WelmeBex.Resources.General.GeneralResourcefulDescriptionAttribute((WelmeBex.Resources.General.StringsKeys) 220)]
        Minimum = 0,

        [WelmeBex.Resources.General.GeneralResourcefulDescriptionAttribute((WelmeBex.Resources.General.StringsKeys) 218)]
        Maximum = 1
    }

    public enum SensorTuningParameter
    {
        [LocalizedDescription("TID_RichToLeanVoltage")]
        RichToLeanVoltage = 1,

        [LocalizedDescription("TID_LeanToRichVoltage")]
        LeanToRichVoltage = 2,

        /// <summary>
        /// Low sensor voltage switch time.
        /// </summary>
        [LocalizedDescription("TID_LowSensorVoltageSwitchTime")]
        LowSensorVoltageSwitchTime = 3,

        /// <summary>
        /// High sensor voltage switch time.
        /// </summary>
        [LocalizedDescription("TID_HighSensorVoltageSwitchTime")]
        HighSensorVoltageSwitchTime = 4,

        /// <summary>
        /// Rich to lean switch time.
        /// </summary>
        [LocalizedDescription("TID_RichtoLeanSwitchTime")]
        RichtoLeanSwitchTime = 5,

        /// <summary>
        /// Lean to rich switch time.
        /// </summary>
        [LocalizedDescription("TID_LeantoRichSwitchTime")]
        LeantoRichSwitchTime = 6,

        /// <summary>
        /// Minimum sensor voltage.
        /// </summary>
        [LocalizedDescription("TID_MinimumSensorVoltage")]
        MinimumSensorVoltage = 7,

        /// <summary>
        /// Maximum sensor voltage.
        /// </summary>
        [LocalizedDescription("TID_MaximumSensorVoltage")]
        MaximumSensorVoltage = 8,

        /// <summary>
        /// Time between sensor transitions.
        /// </summary>
        [LocalizedDescription("TID_TimeBetweenSensorTransitions")]
        TimeBetweenSensorTransitions = 9,

        /// <summary>
        /// Sensor period.
        /// </summary>
        [LocalizedDescription("TID_SensorPeriod")]
        SensorPeriod = 10,

        [LocalizedDescription("TID_MisfireCountsLast10DrivingCycles")]
        MisfireCountsLast10DrivingCycles = 11,

        /// <summary>
        /// Misfire counts in last current driving cycle.
        /// </summary>
        [LocalizedDescription("TID_MisfireCountsLastCurrentDrivingCycle")]
        MisfireCountsLastCurrentDrivingCycle = 12
    }
}
