using System.Collections.Generic;
using WelmeBex.Resources;
using GeneralStrings = WelmeBex.Resources.General.Strings;

namespace App.Devices
{
	// The oxygen sensor locations of PIDs $13 and $1D as waypoints: the id is the oxygen sensor number 1-8 of
	// PIDs $14-$1B, $24-$2B and $34-$3B, the text its bank and sensor. Primary: the sensors present; secondary: the others.

	public partial class BankStatusReading
	{
		public override string DisplayText => ToString();

		public override List<Waypoint> GetPrimaryReadings()
		{
			return QuadSensorStatus.Locations(true, bank1, bank2);
		}

		public override List<Waypoint> GetSecondaryReadings()
		{
			return QuadSensorStatus.Locations(false, bank1, bank2);
		}
	}

	public partial class BankSensorStatusReading
	{
		public override string DisplayText => ToString();

		public override List<Waypoint> GetPrimaryReadings()
		{
			return DualSensorStatus.Locations(true, bank1, bank2, bank3, bank4);
		}

		public override List<Waypoint> GetSecondaryReadings()
		{
			return DualSensorStatus.Locations(false, bank1, bank2, bank3, bank4);
		}
	}

	public partial class QuadSensorStatus
	{
		/// <summary>Whether sensor 1-4 of the bank is present.</summary>
		internal bool IsPresent(int sensor)
		{
			switch (sensor)
			{
				case 1: return sensor1;
				case 2: return sensor2;
				case 3: return sensor3;
				case 4: return sensor4;
				default: return false;
			}
		}

		internal static List<Waypoint> Locations(bool present, params QuadSensorStatus[] banks)
		{
			List<Waypoint> locations = new List<Waypoint>();
			for (int bank = 0; bank < banks.Length; bank++)
				for (int sensor = 1; sensor <= 4; sensor++)
					if (banks[bank].IsPresent(sensor) == present)
						locations.Add(new Waypoint(bank * 4 + sensor, LocationText(bank + 1, sensor), present));
			return locations;
		}

		/// <summary>"Bank 1 Sensor 2".</summary>
		internal static string LocationText(int bank, int sensor)
		{
			return GeneralStrings.BankText + " " + bank + " " + GeneralStrings.SensorText + " " + sensor;
		}
	}

	public partial class DualSensorStatus
	{
		/// <summary>Whether sensor 1-2 of the bank is present.</summary>
		internal bool IsPresent(int sensor)
		{
			return sensor == 1 ? sensor1 : sensor == 2 && sensor2;
		}

		internal static List<Waypoint> Locations(bool present, params DualSensorStatus[] banks)
		{
			List<Waypoint> locations = new List<Waypoint>();
			for (int bank = 0; bank < banks.Length; bank++)
				for (int sensor = 1; sensor <= 2; sensor++)
					if (banks[bank].IsPresent(sensor) == present)
						locations.Add(new Waypoint(bank * 2 + sensor, QuadSensorStatus.LocationText(bank + 1, sensor), present));
			return locations;
		}
	}

	public partial class CodeReading
	{
		public override string DisplayText => ResourceUtilities.GetDescription(code);
	}

	public partial class QualifierReading
	{
		public override string DisplayText => ResourceUtilities.GetDescription(status);
	}

	public partial class ModeReading
	{
		public override string DisplayText => ResourceUtilities.GetDescription(mode);
	}

	public partial class StateReading
	{
		public override string DisplayText => ResourceUtilities.GetDescription(state);
	}

	public partial class ConditionReading
	{
		public override string DisplayText => ResourceUtilities.GetDescription(condition);
	}

	public partial class LevelReading
	{
		public override string DisplayText => ResourceUtilities.GetDescription(level);
	}

	public partial class MapReading
	{
		/// <summary>MIL, trouble code count and readiness of PID $01.</summary>
		public TroubleReport Report => report;
	}

	public partial class ProfileReading
	{
		/// <summary>Readiness of the monitors this drive cycle (PID $41).</summary>
		public DiagnosticReport Report => report;
	}
}
