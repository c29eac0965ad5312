/*
 * Defines the reading objects that pair a decoded value with its parameter and time and turn it
 * into display text. The bank readings hold one sensor-status object per bank, and their ToString
 * fills string-table templates for each bank. When a bank's status renders as empty, they
 * substitute the none text. Enum-backed readings pass the enum's integer to FormattedReading and
 * return its DisplayText. The numeric readings hand the raw value to ReadingBase and format the
 * ScaleValue results they keep.
 */
namespace App.Devices
{
	/// <summary>
	/// Adds two abstract accessors for primary and secondary waypoint lists on top of
	/// FormattedReading; the constructor only forwards to the base.
	/// </summary>
	public abstract class SeriesReading : FormattedReading
	{
		public abstract System.Collections.Generic.List<Waypoint> GetPrimaryReadings();
		public abstract System.Collections.Generic.List<Waypoint> GetSecondaryReadings();
		public SeriesReading(Parameter parameter, System.DateTime time, byte value) : base(parameter, time, value)
		{
		}
	}

	public partial class BankStatusReading : SeriesReading
	{
		private QuadSensorStatus bank1;
		private QuadSensorStatus bank2;
		/// <summary>
		/// The byte goes to the base reading, while the two bank objects are kept only for
		/// ToString.
		/// </summary>
		internal BankStatusReading(Parameter parameter, System.DateTime time, QuadSensorStatus firstBank, QuadSensorStatus secondBank, byte value) : base(parameter, time, value)
		{
			bank1 = firstBank;
			bank2 = secondBank;
		}

		public override string ToString()
		{
			string first = bank1.ToString();
			string second = bank2.ToString();
			// QuadSensorStatus.ToString returns an empty string when none of its four flags is
			// set, so such a bank is shown with the none text rather than a blank slot.
			if(string.IsNullOrEmpty(first))
			{
				// Each bank position has its own template; both branches pass the bank label first
				// and then either the status text or the none text.
				first = string.Format((string) App.Strings.StringTable.TextAt17418(), (object) WelmeBex.Resources.General.Strings.BankText, (object) WelmeBex.Resources.General.Strings.NoneText);
			}
			else
			{
				first = string.Format((string) App.Strings.StringTable.TextAt17418(), (object) WelmeBex.Resources.General.Strings.BankText, (object) first);
			}

			if(string.IsNullOrEmpty(second))
			{
				second = string.Format((string) App.Strings.StringTable.TextAt35258(), (object) WelmeBex.Resources.General.Strings.BankText, (object) WelmeBex.Resources.General.Strings.NoneText);
			}
			else
			{
				second = string.Format((string) App.Strings.StringTable.TextAt35258(), (object) WelmeBex.Resources.General.Strings.BankText, (object) second);
			}

			// A third template joins the two bank strings into one result; no line breaks are
			// added here, unlike the four-bank reading.
			return string.Format((string) App.Strings.StringTable.TextAt34858(), (object) first, (object) second);
		}
	}

	public partial class BankSensorStatusReading : SeriesReading
	{
		private DualSensorStatus bank1;
		private DualSensorStatus bank2;
		private DualSensorStatus bank3;
		private DualSensorStatus bank4;
		internal BankSensorStatusReading(Parameter parameter, System.DateTime time, DualSensorStatus firstBank, DualSensorStatus secondBank, DualSensorStatus thirdBank, DualSensorStatus fourthBank, byte value) : base(parameter, time, value)
		{
			bank1 = firstBank;
			bank2 = secondBank;
			bank3 = thirdBank;
			bank4 = fourthBank;
		}

		public override string ToString()
		{
			string first = bank1.ToString();
			string second = bank2.ToString();
			string third = bank3.ToString();
			string fourth = bank4.ToString();
			// Each bank is written with AppendLine, so the result has one line per bank and ends
			// with a line terminator after the fourth.
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			if(string.IsNullOrEmpty(first))
			{
				builder.AppendLine(string.Format((string) App.Strings.StringTable.TextAt17418(), (object) WelmeBex.Resources.General.Strings.BankText, (object) WelmeBex.Resources.General.Strings.NoneText));
			}
			else
			{
				builder.AppendLine(string.Format((string) App.Strings.StringTable.TextAt17418(), (object) WelmeBex.Resources.General.Strings.BankText, (object) first));
			}

			if(string.IsNullOrEmpty(second))
			{
				builder.AppendLine(string.Format((string) App.Strings.StringTable.TextAt35258(), (object) WelmeBex.Resources.General.Strings.BankText, (object) WelmeBex.Resources.General.Strings.NoneText));
			}
			else
			{
				builder.AppendLine(string.Format((string) App.Strings.StringTable.TextAt35258(), (object) WelmeBex.Resources.General.Strings.BankText, (object) second));
			}

			if(string.IsNullOrEmpty(third))
			{
				// The first two banks reuse the same templates as BankStatusReading, while the
				// third and fourth banks have templates of their own.
				builder.AppendLine(string.Format((string) App.Strings.StringTable.TextAt34592(), (object) WelmeBex.Resources.General.Strings.BankText, (object) WelmeBex.Resources.General.Strings.NoneText));
			}
			else
			{
				builder.AppendLine(string.Format((string) App.Strings.StringTable.TextAt34592(), (object) WelmeBex.Resources.General.Strings.BankText, (object) third));
			}

			if(string.IsNullOrEmpty(fourth))
			{
				builder.AppendLine(string.Format((string) App.Strings.StringTable.TextAt99000(), (object) WelmeBex.Resources.General.Strings.BankText, (object) WelmeBex.Resources.General.Strings.NoneText));
			}
			else
			{
				builder.AppendLine(string.Format((string) App.Strings.StringTable.TextAt99000(), (object) WelmeBex.Resources.General.Strings.BankText, (object) fourth));
			}

			return builder.ToString();
		}
	}

	public partial class QuadSensorStatus
	{
		private bool sensor1;
		private bool sensor2;
		private bool sensor3;
		private bool sensor4;
		internal QuadSensorStatus(bool first, bool second, bool third, bool fourth)
		{
			sensor1 = first;
			sensor2 = second;
			sensor3 = third;
			sensor4 = fourth;
		}

		public override string ToString()
		{
			// Each set flag appends one formatted fragment in sensor order; no separator is added
			// between fragments here.
			string text = string.Empty;
			if(sensor1)
			{
				text += string.Format((string) App.Strings.StringTable.TextAt34220(), (object) WelmeBex.Resources.General.Strings.SensorText);
			}

			if(sensor2)
			{
				text += string.Format((string) App.Strings.StringTable.TextAt34116(), (object) WelmeBex.Resources.General.Strings.SensorText);
			}

			if(sensor3)
			{
				text += string.Format((string) App.Strings.StringTable.TextAt88050(), (object) WelmeBex.Resources.General.Strings.SensorText);
			}

			if(sensor4)
			{
				text += string.Format((string) App.Strings.StringTable.TextAt33752(), (object) WelmeBex.Resources.General.Strings.SensorText);
			}

			// Trailing whitespace is trimmed first and then any trailing commas. With all four
			// flags false the result is the empty string, which the bank readings test for.
			return text.TrimEnd().TrimEnd(',');
		}
	}

	public partial class DualSensorStatus
	{
		private bool sensor1;
		private bool sensor2;
		/// <summary>
		/// Uses the same scheme as QuadSensorStatus with two flags; the first sensor shares its
		/// template with the four-sensor version.
		/// </summary>
		internal DualSensorStatus(bool first, bool second)
		{
			sensor1 = first;
			sensor2 = second;
		}

		public override string ToString()
		{
			string text = string.Empty;
			if(sensor1)
			{
				text += string.Format((string) App.Strings.StringTable.TextAt34220(), (object) WelmeBex.Resources.General.Strings.SensorText);
			}

			if(sensor2)
			{
				text += string.Format((string) App.Strings.StringTable.TextAt33688(), (object) WelmeBex.Resources.General.Strings.SensorText);
			}

			// This trims the same way, so two false flags give an empty string.
			return text.TrimEnd().TrimEnd(',');
		}
	}

	public partial class CodeReading : FormattedReading
	{
		private CodeKind code;
		/// <summary>
		/// The enum's integer is the reading's value, and ToString returns the base DisplayText
		/// rather than formatting the code field.
		/// </summary>
		internal CodeReading(Parameter parameter, CodeKind kind, System.DateTime time) : base(parameter, time, (int) kind)
		{
			code = kind;
		}

		public override string ToString()
		{
			return this.DisplayText;
		}
	}

	public partial class QualifierReading : FormattedReading
	{
		private FuelSystemStatus status;
		/// <summary>
		/// Only a ComputedParameter is accepted here, whereas CodeReading takes any Parameter.
		/// </summary>
		internal QualifierReading(ComputedParameter parameter, FuelSystemStatus value, System.DateTime time) : base(parameter, time, (int) value)
		{
			status = value;
		}

		public override string ToString()
		{
			return this.DisplayText;
		}
	}

	public partial class ModeReading : FormattedReading
	{
		private ModeKind mode;
		/// <summary>
		/// This reading is always bound to Parameter.Table.Parameter18Slot0; only the time and the
		/// value vary. StateReading, ConditionReading and LevelReading follow the same pattern with
		/// their own fixed table parameters.
		/// </summary>
		internal ModeReading(System.DateTime time, ModeKind value) : base(Parameter.Table.Parameter18Slot0, time, (int) value)
		{
			mode = value;
		}

		public override string ToString()
		{
			return this.DisplayText;
		}
	}

	public partial class StateReading : FormattedReading
	{
		private StateKind state;
		internal StateReading(System.DateTime time, StateKind value) : base(Parameter.Table.Parameter28Slot0, time, (int) value)
		{
			state = value;
		}

		public override string ToString()
		{
			return this.DisplayText;
		}
	}

	public partial class ConditionReading : FormattedReading
	{
		private ConditionKind condition;
		internal ConditionReading(ConditionKind value, System.DateTime time) : base(Parameter.Table.Parameter30Slot0, time, (int) value)
		{
			condition = value;
		}

		public override string ToString()
		{
			return this.DisplayText;
		}
	}

	public partial class LevelReading : FormattedReading
	{
		private LevelKind level;
		internal LevelReading(LevelKind value, System.DateTime time) : base(Parameter.Table.Parameter95Slot0, time, (int) value)
		{
			level = value;
		}

		public override string ToString()
		{
			return this.DisplayText;
		}
	}

	public partial class FourValueReading : ReadingBase
	{
		private double value1;
		private double value2;
		private double value3;
		private double value4;
		/// <summary>
		/// The base receives the separate raw value, while each of the four components is passed
		/// through ScaleValue. ToString uses only the scaled components.
		/// </summary>
		internal FourValueReading(System.DateTime time, double first, double second, double third, double fourth, double value) : base(Parameter.Table.Parameter79Slot0, time, value)
		{
			value1 = ScaleValue(first);
			value2 = ScaleValue(second);
			value3 = ScaleValue(third);
			value4 = ScaleValue(fourth);
		}

		public override string ToString()
		{
			// The four arguments are passed as an object array to the single template.
			return string.Format((string) App.Strings.StringTable.TextAt33408(), new object[]{(object) value1, (object) value2, (object) value3, (object) value4});
		}
	}

	public partial class ValueReading : ReadingBase
	{
		private double scaledValue;
		/// <summary>
		/// The raw value stays with ReadingBase, and only its ScaleValue result is kept for
		/// ToString.
		/// </summary>
		internal ValueReading(System.DateTime time, double value) : base(Parameter.Table.Parameter80Slot0, time, value)
		{
			scaledValue = ScaleValue(value);
		}

		public override string ToString()
		{
			return string.Format((string) App.Strings.StringTable.TextAt42438(), (object) scaledValue);
		}
	}
}
