using System;
using System.Collections.Generic;
using System.Linq;

namespace App.Devices
{
	public abstract partial class MeasuredItem
	{
		/// <summary>The vehicle's engine and tank, which some calculations need; none until the vehicle is set.</summary>
		public static FuelProperties Vehicle { get => fuelParameters; set => fuelParameters = value; }

		public override string Title => Name;

		/// <summary>
		/// This parameter's reading calculated with a new reading of one of its child parameters, or null
		/// while the readings it needs are not all there.
		/// </summary>
		public FormattedReading Calculate(FormattedReading reading)
		{
			Parameter[] children = GetChildParameters();
			lastIndex = Array.IndexOf(children, reading.Parameter);
			return lastIndex < 0 ? null : ApplyValue(reading);
		}

		/// <summary>Keeps the latest value of each child parameter; true once every child has one.</summary>
		protected static bool Collect(Dictionary<Parameter, double> values, object syncRoot, FormattedReading reading, Parameter[] children)
		{
			lock (syncRoot)
			{
				values[reading.Parameter] = reading.Value;
				return children.All(values.ContainsKey);
			}
		}

		protected FormattedReading Result(FormattedReading source, double value)
		{
			return double.IsNaN(value) || double.IsInfinity(value) ? null : new FormattedReading(this, source.Timestamp, value);
		}

		protected static Parameter EngineSpeed => Table.Parameter12Slot0;
		protected static Parameter VehicleSpeed => Table.Parameter13Slot0;
		protected static Parameter ManifoldPressure => Table.Parameter11Slot0;
		protected static Parameter IntakeTemperature => Table.Parameter15Slot0;
		protected static Parameter AirFlow => Table.Parameter16Slot0;
		protected static Parameter BarometricPressure => Table.Parameter51Slot0;
		protected static Parameter FuelLevel => Table.Parameter47Slot0;
		protected static Parameter FuelRate => Table.Parameter94Slot0;
	}

	internal static class Catalog
	{
		internal static class Definitions
		{
			internal static string IdealGasText => WelmeBex.Resources.General.Strings.CalculatedManifoldPressureText;

			internal static string AlternateGasText => WelmeBex.Resources.General.Strings.CalculatedAirflowText;
		}
	}

	public partial class FuelProperties
	{
		/// <summary>Engine displacement in litres.</summary>
		public double Displacement { get => displacement; set => displacement = value; }

		/// <summary>Volumetric efficiency, 0 to 1.</summary>
		public double Efficiency { get => efficiency; set => efficiency = value; }

		/// <summary>Fuel tank capacity in litres.</summary>
		public double TankCapacity { get => tankCapacity; set => tankCapacity = value; }

		public FuelSettings Settings { get => settings; set => settings = value; }
	}

	public partial class FuelSettings
	{
		private static readonly double LitersPerGallon = 3.785411784;
		private static readonly double KilowattsPerHorsepower = 0.74569987158227;
		private static readonly Dictionary<FuelType, double> stoichiometricRatio = new Dictionary<FuelType, double> { [FuelType.Gasoline] = 14.7, [FuelType.E85] = 9.8, [FuelType.E100] = 9.0, [FuelType.Diesel] = 14.5 };

		/// <summary>Brake specific fuel consumption, pounds per horsepower-hour.</summary>
		public double SpecificConsumption { get => specificConsumption; set => specificConsumption = value; }

		public FuelType Fuel { get => fuel; set => fuel = value; }

		/// <summary>The mass of air that burns one mass of this fuel completely.</summary>
		public double StoichiometricRatio => stoichiometricRatio[fuel];

		/// <summary>The engine power, in horsepower, that burning <paramref name="litersPerHour"/> of this fuel gives.</summary>
		public double PowerFromFuelRate(double litersPerHour)
		{
			return litersPerHour / LitersPerGallon * poundsPerGallon[fuel] / specificConsumption;
		}

		public static double ToKilowatts(double horsepower) => horsepower * KilowattsPerHorsepower;
	}

	internal partial class SampleBuffer
	{
		public void Add(double sample)
		{
			int slot = count % capacity;
			if (count >= capacity)
				sum -= samples[slot];
			samples[slot] = sample;
			sum += sample;
			count++;
		}

		public double Average => count == 0 ? 0 : sum / Math.Min(count, capacity);
	}

	public partial class IdealGasCalculator
	{
		public override ReadinessMonitor Key => ReadinessMonitor.Monitor4;

		protected override void Initialize()
		{
			values = new Dictionary<Parameter, double>();
			syncRoot = new object();
		}

		public override Parameter[] GetChildParameters() => new[] { AirFlow, IntakeTemperature, EngineSpeed };

		/// <summary>Manifold pressure (kPa) from mass air flow, intake temperature and engine speed by the ideal gas law.</summary>
		protected override FormattedReading ApplyValue(FormattedReading reading)
		{
			if (!Collect(values, syncRoot, reading, GetChildParameters()) || Vehicle == null || values[EngineSpeed] <= 0)
				return null;
			double kelvin = values[IntakeTemperature] + 273.15;
			double moles = values[AirFlow] / AirMolarMass;
			double litersPerSecond = Vehicle.Displacement * Vehicle.Efficiency * values[EngineSpeed] / 120;
			return Result(reading, moles * GasConstant * kelvin / litersPerSecond);
		}
	}

	public partial class AlternateGasCalculator
	{
		public override ReadinessMonitor Key => ReadinessMonitor.Monitor5;

		protected override void Initialize()
		{
			values = new Dictionary<Parameter, double>();
			syncRoot = new object();
		}

		public override Parameter[] GetChildParameters() => new[] { ManifoldPressure, IntakeTemperature, EngineSpeed };

		/// <summary>Mass air flow (g/s) from manifold pressure, intake temperature and engine speed by the ideal gas law.</summary>
		protected override FormattedReading ApplyValue(FormattedReading reading)
		{
			if (!Collect(values, syncRoot, reading, GetChildParameters()) || Vehicle == null)
				return null;
			double kelvin = values[IntakeTemperature] + 273.15;
			double litersPerSecond = Vehicle.Displacement * Vehicle.Efficiency * values[EngineSpeed] / 120;
			return Result(reading, values[ManifoldPressure] * litersPerSecond / (GasConstant * kelvin) * AirMolarMass);
		}
	}

	public partial class BoostParameter
	{
		/// <summary>Standard atmospheric pressure, used until the vehicle reports the barometric pressure.</summary>
		private static readonly double StandardPressure = 101.325;

		public override ReadinessMonitor Key => ReadinessMonitor.Monitor6;

		protected override void Initialize()
		{
			baseline = StandardPressure;
			barometricPressure = null;
		}

		public override Parameter[] GetChildParameters() => new[] { ManifoldPressure, BarometricPressure };

		/// <summary>Manifold pressure above the barometric pressure, kPa.</summary>
		protected override FormattedReading ApplyValue(FormattedReading reading)
		{
			if (baseline == 0)
				Initialize();
			if (reading.Parameter == BarometricPressure)
			{
				barometricPressure = reading.Value;
				return null;
			}
			return Result(reading, reading.Value - (barometricPressure ?? baseline));
		}
	}

	public partial class AccelerationParameter
	{
		private static readonly int BufferSize = 10;
		private static readonly double MetersPerSecondPerKmh = 1 / 3.6;

		public override ReadinessMonitor Key => ReadinessMonitor.Monitor7;

		protected override void Initialize()
		{
			lastSample = null;
			buffer = new SampleBuffer(BufferSize);
		}

		public override Parameter[] GetChildParameters() => new[] { VehicleSpeed };

		/// <summary>The change of the vehicle speed since its last reading, m/s².</summary>
		protected override FormattedReading ApplyValue(FormattedReading reading)
		{
			if (buffer == null)
				Initialize();
			double speed = reading.Value * MetersPerSecondPerKmh;
			Tuple<DateTime, double> previous = lastSample;
			lastSample = Tuple.Create(reading.Timestamp, speed);
			double seconds = previous == null ? 0 : (reading.Timestamp - previous.Item1).TotalSeconds;
			if (seconds <= 0)
				return null;
			double acceleration = (speed - previous.Item2) / seconds;
			buffer.Add(acceleration);
			return Result(reading, Smooth(acceleration));
		}

		protected virtual double Smooth(double acceleration) => acceleration;

		/// <summary>The mean of the last accelerations.</summary>
		protected double RecentAverage => buffer.Average;
	}

	public partial class AverageAccelerationParameter
	{
		public override ReadinessMonitor Key => ReadinessMonitor.Monitor8;

		protected override double Smooth(double acceleration) => RecentAverage;
	}

	public partial class EnginePowerParameter
	{
		public override ReadinessMonitor Key => ReadinessMonitor.Monitor9;

		protected override void Initialize()
		{
		}

		public override Parameter[] GetChildParameters() => new[] { FuelRate };

		/// <summary>Engine power from the fuel burnt per hour and the fuel's specific consumption.</summary>
		protected override FormattedReading ApplyValue(FormattedReading reading)
		{
			return Vehicle == null ? null : Result(reading, UnitConversions.ToPowerUnits(Vehicle.Settings.PowerFromFuelRate(reading.Value)));
		}
	}

	public partial class EngineTorqueParameter
	{
		public override ReadinessMonitor Key => ReadinessMonitor.Monitor10;

		protected override void Initialize()
		{
			values = new Dictionary<Parameter, double>();
			syncRoot = new object();
		}

		public override Parameter[] GetChildParameters() => new[] { FuelRate, EngineSpeed };

		/// <summary>Engine torque (N·m) from the power the fuel gives and the engine speed.</summary>
		protected override FormattedReading ApplyValue(FormattedReading reading)
		{
			if (!Collect(values, syncRoot, reading, GetChildParameters()) || Vehicle == null || values[EngineSpeed] <= 0)
				return null;
			double watts = FuelSettings.ToKilowatts(Vehicle.Settings.PowerFromFuelRate(values[FuelRate])) * TorqueFactor;
			double radiansPerSecond = values[EngineSpeed] * 2 * Math.PI / 60;
			return Result(reading, watts / radiansPerSecond);
		}
	}

	public abstract partial class RatioParameter
	{
		protected override void Initialize()
		{
		}

		/// <summary>An equivalence ratio (lambda) as an air-fuel ratio of the vehicle's fuel.</summary>
		protected FormattedReading AirFuelRatio(FormattedReading lambda)
		{
			FuelSettings settings = Vehicle?.Settings ?? new FuelSettings();
			return Result(lambda, lambda.Value * settings.StoichiometricRatio);
		}
	}

	public partial class CommandedAirFuelParameter
	{
		public override ReadinessMonitor Key => ReadinessMonitor.Monitor11;

		public override Parameter[] GetChildParameters() => new[] { Table.Parameter68Slot0 };

		protected override FormattedReading ApplyValue(FormattedReading reading) => AirFuelRatio(reading);
	}

	public partial class ActualAirFuelParameter
	{
		public override ReadinessMonitor Key => ReadinessMonitor.Monitor12;

		/// <summary>The equivalence ratio of the first wide-range oxygen sensor (voltage or current type).</summary>
		public override Parameter[] GetChildParameters() => new[] { Table.Parameter36Slot0, Table.Parameter52Slot0 };

		protected override FormattedReading ApplyValue(FormattedReading reading)
		{
			source = source ?? reading.Parameter;
			return reading.Parameter == source ? AirFuelRatio(reading) : null;
		}
	}

	public partial class FuelRemainingParameter
	{
		public override ReadinessMonitor Key => ReadinessMonitor.Monitor13;

		protected override void Initialize()
		{
		}

		public override Parameter[] GetChildParameters() => new[] { FuelLevel };

		/// <summary>Litres of fuel in the tank from the fuel level (%).</summary>
		protected override FormattedReading ApplyValue(FormattedReading reading)
		{
			return Vehicle == null ? null : Result(reading, reading.Value * Vehicle.TankCapacity / 100);
		}
	}

	public partial class DistanceToEmptyParameter
	{
		private Dictionary<Parameter, double> values = new Dictionary<Parameter, double>();
		private readonly object syncRoot = new object();

		public override ReadinessMonitor Key => ReadinessMonitor.Monitor14;

		protected override void Initialize()
		{
			lastDistance = null;
		}

		public override Parameter[] GetChildParameters() => new[] { FuelLevel, FuelRate, VehicleSpeed };

		/// <summary>Kilometres the fuel in the tank lasts at the current speed and fuel rate; the last distance while the engine burns no fuel.</summary>
		protected override FormattedReading ApplyValue(FormattedReading reading)
		{
			if (!Collect(values, syncRoot, reading, GetChildParameters()) || Vehicle == null)
				return null;
			double litersPerHour = values[FuelRate];
			if (litersPerHour > 0)
				lastDistance = values[FuelLevel] * Vehicle.TankCapacity / 100 / litersPerHour * values[VehicleSpeed];
			return lastDistance.HasValue ? Result(reading, lastDistance.Value) : null;
		}
	}
}
