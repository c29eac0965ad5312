/*
 * Declares parameters for derived measurements on a shared MeasuredItem base, plus the holders
 * they use. Each constructor fixes a display name, a unit kind, a ScaleMapping range and an
 * Identifier taken from the string table. Some of these constructors also run Initialize.
 * Parameter is the common base: its constructors fill in the name, number, support flag, sample
 * factory, priority, scale, identifier and unit index, and it keeps static registries. Identifier
 * gives value equality over its string so that it can serve as a dictionary key.
 */
namespace App.Devices
{
	public abstract partial class MeasuredItem : Parameter
	{
		/// <summary>
		/// These are static, so every MeasuredItem subclass shares the same converter and fuel
		/// properties.
		/// </summary>
		protected static SensorHub unitConverter;
		protected static FuelProperties fuelParameters;
		private int lastIndex = -1;
		protected abstract void Initialize();
		public abstract Parameter[] GetChildParameters();
		protected abstract FormattedReading ApplyValue(FormattedReading reading);
		/// <summary>
		/// Every MeasuredItem is created as supported, with no sample factory and Priority.Unknown.
		/// </summary>
		internal MeasuredItem(string name, int number, ParameterKind kind, ScaleMapping scale, Identifier identifier) : base(name, number, true, null, Priority.Unknown, kind, scale, identifier)
		{
		}
	}

	/// <summary>
	/// Holds one field per derived parameter type; the constructor leaves them all null.
	/// </summary>
	public class ParameterGroup
	{
		private IdealGasCalculator idealGas;
		private AlternateGasCalculator alternateGas;
		private BoostParameter boost;
		private AccelerationParameter acceleration;
		private AverageAccelerationParameter averageAcceleration;
		private EnginePowerParameter enginePower;
		private EngineTorqueParameter engineTorque;
		private CommandedAirFuelParameter commandedAirFuel;
		private ActualAirFuelParameter actualAirFuel;
		private FuelRemainingParameter fuelRemaining;
		private DistanceToEmptyParameter distanceToEmpty;
		internal ParameterGroup()
		{
		}
	}

	public partial class FuelProperties
	{
		private double displacement;
		private double efficiency;
		private double tankCapacity;
		private FuelSettings settings;
		public FuelProperties(double displacementValue, double efficiencyValue, double capacity, FuelSettings fuelSettings)
		{
			Displacement = displacementValue;
			Efficiency = efficiencyValue;
			TankCapacity = capacity;
			Settings = fuelSettings;
		}
	}

	public partial class IdealGasCalculator : MeasuredItem
	{
		/// <summary>
		/// These are the universal gas constant in J/(mol·K) and the molar mass of air in g/mol, as
		/// used by the ideal gas law.
		/// </summary>
		private static readonly double GasConstant = 8.314;
		private static readonly double AirMolarMass = 28.97;
		private System.Collections.Generic.Dictionary<Parameter, double> values;
		private object syncRoot;
		/// <summary>
		/// The unit kind and scale are borrowed from table parameter Parameter11Slot0, so this
		/// calculator reports in that parameter's units and range. AlternateGasCalculator does the
		/// same with Parameter16Slot0.
		/// </summary>
		internal IdealGasCalculator(int number) : base(Catalog.Definitions.IdealGasText, number, Parameter.Table.Parameter11Slot0.UnitIndex.Kind, Parameter.Table.Parameter11Slot0.Scale, new Identifier((string) App.Strings.StringTable.TextAt61360()))
		{
			Initialize();
		}
	}

	public partial class AlternateGasCalculator : MeasuredItem
	{
		private static readonly double GasConstant = 8.314;
		private static readonly double AirMolarMass = 28.97;
		private System.Collections.Generic.Dictionary<Parameter, double> values;
		private object syncRoot;
		internal AlternateGasCalculator(int number) : base(Catalog.Definitions.AlternateGasText, number, Parameter.Table.Parameter16Slot0.UnitIndex.Kind, Parameter.Table.Parameter16Slot0.Scale, new Identifier((string) App.Strings.StringTable.TextAt25054()))
		{
			Initialize();
		}
	}

	public partial class BoostParameter : MeasuredItem
	{
		private static readonly double PercentFactor = 100d;
		private double baseline;
		private double? barometricPressure;
		private BoostLimits limits;
		private BoostModeKind mode;
		/// <summary>
		/// Gives the boost modes the numeric values 0 through 4, with Disabled as 0.
		/// </summary>
		public enum BoostModeKind
		{
			Disabled = 0,
			Low = 1,
			Normal = 2,
			High = 3,
			Overdrive = 4,
		}

		private class BoostLimits
		{
			private bool hasMinimum;
			private bool hasMaximum;
			private double? minimum;
			private double? maximum;
			public BoostLimits() : base()
			{
			}
		}

		/// <summary>
		/// Boost is shown on a -255 to 255 range. Unlike the gas, power, torque and ratio
		/// parameters, it does not call Initialize in its constructor.
		/// </summary>
		internal BoostParameter(int number) : base(WelmeBex.Resources.General.Strings.BoostText, number, ParameterKind.Boost, new ScaleMapping(new ValueRange(-255, 255), ParameterKind.Boost), new Identifier((string) App.Strings.StringTable.TextAt95014()))
		{
		}
	}

	public partial class AccelerationParameter : MeasuredItem
	{
		private System.Tuple<System.DateTime, double> lastSample;
		private SampleBuffer buffer;
		/// <summary>
		/// This overload supplies the default name and identifier. AverageAccelerationParameter
		/// uses the three-argument overload to change both while keeping the -10 to 10 range.
		/// </summary>
		internal AccelerationParameter(int number) : this(WelmeBex.Resources.General.Strings.AccelerationText, number, new Identifier((string) App.Strings.StringTable.TextAt14950()))
		{
		}

		internal AccelerationParameter(string name, int number, Identifier identifier) : base(name, number, ParameterKind.Acceleration, new ScaleMapping(new ValueRange(-10, 10), ParameterKind.Acceleration), identifier)
		{
		}
	}

	public partial class AverageAccelerationParameter : AccelerationParameter
	{
		internal AverageAccelerationParameter(int number) : base(WelmeBex.Resources.General.Strings.AccelerationAverageText, number, new Identifier((string) App.Strings.StringTable.TextAt14736()))
		{
		}
	}

	public partial class EnginePowerParameter : MeasuredItem
	{
		/// <summary>
		/// The upper bound is 1000 passed through UnitConversions.ToPowerUnits, so the maximum
		/// follows that conversion rather than being fixed; torque does the same with
		/// ToTorqueUnits.
		/// </summary>
		internal EnginePowerParameter(int number) : base(WelmeBex.Resources.General.Strings.EnginePowerText, number, ParameterKind.Power, new ScaleMapping(new ValueRange(0, UnitConversions.ToPowerUnits(1000)), ParameterKind.Power), new Identifier((string) App.Strings.StringTable.TextAt79040()))
		{
			Initialize();
		}
	}

	public partial class EngineTorqueParameter : MeasuredItem
	{
		private static readonly double TorqueFactor = 1000;
		private System.Collections.Generic.Dictionary<Parameter, double> values;
		private object syncRoot;
		internal EngineTorqueParameter(int number) : base(WelmeBex.Resources.General.Strings.EngineTorqueText, number, ParameterKind.Torque, new ScaleMapping(new ValueRange(0, UnitConversions.ToTorqueUnits(1000)), ParameterKind.Torque), new Identifier((string) App.Strings.StringTable.TextAt11072()))
		{
			Initialize();
		}
	}

	public partial class CommandedAirFuelParameter : RatioParameter
	{
		internal CommandedAirFuelParameter(int number) : base(WelmeBex.Resources.General.Strings.AFCommandedText, number, new Identifier((string) App.Strings.StringTable.TextAt81172()))
		{
		}
	}

	public partial class ActualAirFuelParameter : RatioParameter
	{
		private Parameter source;
		internal ActualAirFuelParameter(int number) : base(WelmeBex.Resources.General.Strings.AFActualText, number, new Identifier((string) App.Strings.StringTable.TextAt13888()))
		{
		}
	}

	public abstract partial class RatioParameter : MeasuredItem
	{
		/// <summary>
		/// Ratio parameters share a 0 to 30 range. Initialize runs here, before the
		/// CommandedAirFuelParameter or ActualAirFuelParameter constructor body, which is empty. C#
		/// has already run their field initializers by this point.
		/// </summary>
		internal RatioParameter(string name, int number, Identifier identifier) : base(name, number, ParameterKind.Ratio, new ScaleMapping(new ValueRange(0d, 30d), ParameterKind.Ratio), identifier)
		{
			Initialize();
		}
	}

	public partial class FuelRemainingParameter : MeasuredItem
	{
		/// <summary>
		/// Fuel remaining is shown on 0 to 100, and DistanceToEmptyParameter below on 0 to 1000.
		/// </summary>
		internal FuelRemainingParameter(int number) : base(WelmeBex.Resources.General.Strings.FuelRemainingText, number, ParameterKind.FluidVolume, new ScaleMapping(new ValueRange(0, 100), ParameterKind.FluidVolume), new Identifier((string) App.Strings.StringTable.TextAt13728()))
		{
		}
	}

	public partial class DistanceToEmptyParameter : MeasuredItem
	{
		private double? lastDistance;
		internal DistanceToEmptyParameter(int number) : base(WelmeBex.Resources.General.Strings.DistanceToEmptyText, number, ParameterKind.Distance, new ScaleMapping(new ValueRange(0, 1000), ParameterKind.Distance), new Identifier((string) App.Strings.StringTable.TextAt13366()))
		{
		}
	}

	internal partial class SampleBuffer
	{
		private int capacity;
		private double sum;
		private double[] samples;
		private int count;
		/// <summary>
		/// The sample array is sized once to the requested capacity. A size of zero gives an empty
		/// buffer, and a negative size makes the array creation throw OverflowException.
		/// </summary>
		public SampleBuffer(int size)
		{
			capacity = size;
			samples = new double[size];
		}
	}

	internal class StaticHelpers
	{
		public StaticHelpers() : base()
		{
		}
	}

	public partial class FuelSettings
	{
		/// <summary>
		/// These are fuel densities in pounds per gallon for gasoline, diesel and ethanol.
		/// </summary>
		private static readonly double GasolinePoundsPerGallon = 6.1700;
		private static readonly double DieselPoundsPerGallon = 7.0790;
		private static readonly double EthanolPoundsPerGallon = 6.5900;
		private double specificConsumption;
		private FuelType fuel;
		/// <summary>
		/// Entries exist for four fuel types only. E85 is blended as 85% ethanol and 15% gasoline:
		/// 0.85 × 6.59 + 0.15 × 6.17 = 6.527.
		/// </summary>
		private static readonly System.Collections.Generic.Dictionary<FuelType, double> poundsPerGallon = new System.Collections.Generic.Dictionary<FuelType, double>{[FuelType.Gasoline] = GasolinePoundsPerGallon, [FuelType.E100] = EthanolPoundsPerGallon, [FuelType.E85] = 0.85 * EthanolPoundsPerGallon + 0.15 * GasolinePoundsPerGallon, [FuelType.Diesel] = DieselPoundsPerGallon};
		public static readonly double defaultValue = 0.45;
		public static readonly FuelType defaultFuel = FuelType.Gasoline;
		public FuelSettings()
		{
			this.SpecificConsumption = defaultValue;
			this.Fuel = defaultFuel;
		}

		public FuelSettings(double consumption, FuelType fuelType)
		{
			// A zero or negative consumption falls back to 0.45; for example, -1 becomes 0.45
			// while 0.5 is kept. NaN fails the comparison and is kept as is.
			this.SpecificConsumption = consumption <= 0 ? defaultValue : consumption;
			this.Fuel = fuelType;
		}
	}

	public abstract partial class Parameter
	{
		private string name;
		private int number;
		private bool isSupported;
		private SampleFactoryBase sampleFactory;
		private Priority priority;
		private ItemIndex unitIndex;
		private ScaleMapping scale;
		private Identifier identifier;
		private static ParameterGroup parameterGroup;
		private static ParameterFactory factory;
		/// <summary>
		/// The table and device profile are built when the type initializes, while parameterGroup
		/// and factory start null.
		/// </summary>
		private static ParameterTable table = new ParameterTable();
		private static DeviceProfile profile = new DeviceProfile();
		public delegate Parameter ParameterCreator(Identifier uniqueId);
		/// <summary>
		/// Map a readiness monitor or a name to a creator delegate that builds a Parameter from an
		/// Identifier.
		/// </summary>
		private static System.Collections.Generic.Dictionary<ReadinessMonitor, Parameter.ParameterCreator> creatorsByMonitor = new System.Collections.Generic.Dictionary<ReadinessMonitor, Parameter.ParameterCreator>();
		private static System.Collections.Generic.Dictionary<string, Parameter.ParameterCreator> creatorsByName = new System.Collections.Generic.Dictionary<string, Parameter.ParameterCreator>();
		public abstract string Title
		{
			get;
		}
		public abstract ReadinessMonitor Key
		{
			get;
		}
		/// <summary>
		/// Chains to the factory-taking constructor with a null sample factory.
		/// </summary>
		public Parameter(string parameterName, int parameterNumber, bool supported, Priority parameterPriority, ParameterKind kind, ScaleMapping parameterScale, Identifier id) : this(parameterName, parameterNumber, true, null, parameterPriority, kind, parameterScale, id)
		{
		}
		/// <summary>
		/// The unit index is resolved from the kind through UnitCatalog.Lookup, whereas the next
		/// overload takes a ready ItemIndex.
		/// </summary>
		internal Parameter(string parameterName, int parameterNumber, bool supported, SampleFactoryBase factoryBase, Priority parameterPriority, ParameterKind kind, ScaleMapping parameterScale, Identifier id)
		{
			Name = parameterName;
			Number = parameterNumber;
			IsSupported = supported;
			SampleFactory = factoryBase;
			PriorityLevel = parameterPriority;
			Scale = parameterScale;
			identifier = id;
			UnitIndex = UnitCatalog.Lookup(kind);
		}

		internal Parameter(string parameterName, int parameterNumber, bool supported, SampleFactoryBase factoryBase, Priority parameterPriority, ItemIndex index, ScaleMapping parameterScale, Identifier id)
		{
			Name = parameterName;
			Number = parameterNumber;
			IsSupported = supported;
			SampleFactory = factoryBase;
			PriorityLevel = parameterPriority;
			Scale = parameterScale;
			identifier = id;
			UnitIndex = index;
		}

		/// <summary>
		/// This overload sets neither the sample factory nor the unit index, so both keep their
		/// field defaults.
		/// </summary>
		internal Parameter(string parameterName, int parameterNumber, bool supported, Priority parameterPriority, ScaleMapping parameterScale, Identifier id)
		{
			Name = parameterName;
			Number = parameterNumber;
			IsSupported = supported;
			PriorityLevel = parameterPriority;
			Scale = parameterScale;
			identifier = id;
		}
		public override string ToString()
		{
			return Name;
		}
	}

	public class ParameterFactory
	{
		internal ParameterFactory() : base()
		{
		}
	}

	public partial class Identifier
	{
		private string value;
		public Identifier(string text)
		{
			Value = text;
		}

		public string Value { get => value; private set => this.value = value; }

		public override string ToString()
		{
			return Value;
		}

		/// <summary>
		/// Two identifiers built from the same text compare equal. A null or non-Identifier
		/// argument returns false.
		/// </summary>
		public override bool Equals(object obj)
		{
			if(obj == this)
			{
				return true;
			}

			if(!(obj is Identifier))
			{
				return false;
			}

			return ((Identifier) obj).Value == Value;
		}

		public override int GetHashCode()
		{
			// The hash comes from Value, so a null text makes this throw NullReferenceException.
			return Value.GetHashCode();
		}
	}
}
