using System;
using System.Globalization;
using System.Xml;

namespace App.Devices
{
	public abstract partial class XmlSerializableParameter
	{
		public string Description { get => description; set => description = value; }

		public string AlternateName { get => alternateName; set => alternateName = value; }
	}

	/// <summary>
	/// The units of a user-defined PID: it is evaluated in the metric unit, and the English value is
	/// the metric value times <see cref="Factor"/> plus <see cref="Offset"/>.
	/// </summary>
	public class UnitSpec
	{
		public UnitSpec(string metricUnit, string englishUnit, double factor, double offset)
		{
			MetricUnit = metricUnit;
			EnglishUnit = englishUnit;
			Factor = factor;
			Offset = offset;
		}

		public string MetricUnit { get; }

		public string EnglishUnit { get; }

		public double Factor { get; }

		public double Offset { get; }
	}

	/// <summary>A user-defined PID: a request (mode, header, command) and the formula that turns its answer into a value.</summary>
	public partial class ConfigurationItem
	{
		private UnitSpec unitSpec = new UnitSpec(string.Empty, string.Empty, 1, 0);

		public string ModeText { get => modeText; set => modeText = value; }

		public string HeaderText { get => headerText; set => headerText = value; }

		public string CommandText { get => commandText; set => commandText = value; }

		public string UnitText { get => unitText; set => unitText = value; }

		public string FormulaText { get => formulaText; set => formulaText = value; }

		public CalculationSet Calculation { get => calculation; set => calculation = value; }

		public double Minimum { get => minimum; set => minimum = value; }

		public double Maximum { get => maximum; set => maximum = value; }

		public UnitSpec Units => unitSpec;

		public bool IsEdited { get => isEdited; set => isEdited = value; }

		public override string Title => Name;

		public override ReadinessMonitor Key => ReadinessMonitor.Monitor3;

		/// <summary>This PID's reading from the data bytes of its answer.</summary>
		public FormattedReading Decode(byte[] data, DateTime timestamp, Func<Parameter, double> inputValue = null)
		{
			return new FormattedReading(this, timestamp, Calculation.Evaluate(data, inputValue));
		}

		private ItemIndex CreateUnitIndex(UnitSpec units)
		{
			unitSpec = units;
			UnitConversion metric = new UnitConversion { Convert = UnitConversions.Identity, Symbol = units.MetricUnit };
			if (units.EnglishUnit == units.MetricUnit)
				return new ItemIndex(ParameterKind.Other, metric);
			return new ItemIndex(ParameterKind.Other, metric, new UnitConversion { Convert = value => value * units.Factor + units.Offset, Symbol = units.EnglishUnit });
		}

		/// <summary>A metric value in the unit selected for this PID.</summary>
		private double ConvertValue(double value)
		{
			return UnitIndex.Convert(value);
		}

		public override void CopyFrom(XmlSerializableParameter source)
		{
			ConfigurationItem item = (ConfigurationItem)source;
			Name = item.Name;
			Number = item.Number;
			Identifier = item.Identifier;
			PriorityLevel = item.PriorityLevel;
			AlternateName = item.AlternateName;
			Description = item.Description;
			ModeText = item.ModeText;
			HeaderText = item.HeaderText;
			CommandText = item.CommandText;
			UnitText = item.UnitText;
			FormulaText = item.FormulaText;
			Calculation = item.Calculation;
			Minimum = item.Minimum;
			Maximum = item.Maximum;
			UnitIndex = CreateUnitIndex(item.Units);
			Scale = new ScaleMapping(new ValueRange(item.Minimum, item.Maximum), new ValueConverter(ConvertValue));
		}

		/// <summary>A user-defined PID read from its XML element.</summary>
		public static ConfigurationItem Load(XmlNode node, CultureInfo culture)
		{
			ConfigurationItem item = new ConfigurationItem();
			item.ReadXml(node, culture);
			return item;
		}

		protected override void ReadXml(XmlNode node, CultureInfo culture)
		{
			Func<string> provider;
			Func<string, string> text = name => node[name]?.InnerText ?? (valueProviders.TryGetValue(name, out provider) ? provider() : string.Empty);
			Func<string, double> number = name => double.Parse(text(name), culture);
			Name = text("Name");
			AlternateName = text("AlternateName");
			Description = text("Description");
			Number = int.Parse(text("Number"), culture);
			Identifier = new Identifier(text("Identifier"));
			PriorityLevel = (Priority)Enum.Parse(typeof(Priority), text("Priority"));
			ModeText = text("Mode");
			HeaderText = text("Header");
			CommandText = text("Command");
			UnitText = text("Unit");
			FormulaText = text("Formula");
			Calculation = CalculationSet.Parse(FormulaText);
			Minimum = number("Minimum");
			Maximum = number("Maximum");
			UnitIndex = CreateUnitIndex(new UnitSpec(text("MetricUnit"), text("EnglishUnit"), number("Factor"), number("Offset")));
			Scale = new ScaleMapping(new ValueRange(Minimum, Maximum), new ValueConverter(ConvertValue));
		}

		public override void WriteXml(XmlWriter writer, CultureInfo culture)
		{
			Action<string, string> element = (name, value) => writer.WriteElementString(name, value ?? string.Empty);
			Action<string, double> number = (name, value) => element(name, value.ToString("R", culture));
			element("Name", Name);
			element("AlternateName", AlternateName);
			element("Description", Description);
			element("Number", Number.ToString(culture));
			element("Identifier", Identifier?.Value);
			element("Priority", PriorityLevel.ToString());
			element("Mode", ModeText);
			element("Header", HeaderText);
			element("Command", CommandText);
			element("Unit", UnitText);
			element("Formula", FormulaText);
			number("Minimum", Minimum);
			number("Maximum", Maximum);
			element("MetricUnit", Units.MetricUnit);
			element("EnglishUnit", Units.EnglishUnit);
			number("Factor", Units.Factor);
			number("Offset", Units.Offset);
		}

		private sealed partial class DelegateCache
		{
			/// <summary>The mode of a user-defined PID whose XML names none: mode 01.</summary>
			internal string GetFirstValue() => "01";

			/// <summary>The header of a user-defined PID whose XML names none: the functional (all modules) request.</summary>
			internal string GetSecondValue() => "ALL";
		}
	}
}

namespace App.Devices
{
	public partial class SortKey
	{
		public string First { get => first; private set => first = value; }

		public string Second { get => second; private set => second = value; }

		public string Third { get => third; private set => third = value; }

		public string Fourth { get => fourth; private set => fourth = value; }
	}
}
