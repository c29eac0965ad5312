/*
 * ReadingGroup ties readings together: it sets each reading's Group to itself and links every
 * later reading to the first one. GroupCollection is a list of such groups. ConfigurationItem is a
 * parameter defined by its own mode, header, command, unit and formula texts, with a minimum and
 * maximum and a required CalculationSet. Its values are scaled through a ScaleMapping that calls
 * back into its ConvertValue. CalculationSet holds an expression's text, node stack, input
 * parameters and validity flag, and SortKey holds four strings.
 */
namespace App.Devices
{
	/// <summary>
	/// Enumeration returns the readings in the order they were added.
	/// </summary>
	public class ReadingGroup : System.Collections.Generic.IEnumerable<ReadingBase>
	{
		private System.Collections.Generic.List<ReadingBase> readings;
		/// <summary>
		/// A single reading needs no linking, so it is only tagged with this group and stored.
		/// </summary>
		internal ReadingGroup(ReadingBase reading)
		{
			readings = new System.Collections.Generic.List<ReadingBase>(1);
			reading.Group = this;
			readings.Add(reading);
		}

		internal ReadingGroup(params ReadingBase[] items)
		{
			readings = new System.Collections.Generic.List<ReadingBase>(items.Length);
			// Group is assigned before the readings are linked, so every reading already points at
			// this group when LinkTo runs.
			foreach(ReadingBase item in items)
			{
				item.Group = this;
			}

			readings.AddRange((System.Collections.Generic.IEnumerable<ReadingBase>) items);
			// Each reading after the first links to readings[0]. With three readings, items 1 and
			// 2 each call LinkTo(item 0), and item 0 links to nothing.
			if(readings.Count > 1)
			{
				for(int index = 1;index < readings.Count;index++)
				{
					readings[index].LinkTo(readings[0]);
				}
			}
		}

		public System.Collections.Generic.IEnumerator<ReadingBase> GetEnumerator()
		{
			return readings.GetEnumerator();
		}

		#region IEnumerable Members
		/// <summary>
		/// The non-generic enumerator is the same list enumerator as the generic one.
		/// </summary>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return readings.GetEnumerator();
		}
		#endregion
	}

	/// <summary>
	/// The three constructors mirror List's: empty, with a starting capacity, or filled from an
	/// existing sequence of groups.
	/// </summary>
	public class GroupCollection : System.Collections.Generic.List<ReadingGroup>
	{
		public GroupCollection() : base()
		{
		}

		public GroupCollection(int capacity) : base(capacity)
		{
		}

		public GroupCollection(System.Collections.Generic.IEnumerable<ReadingGroup> groups) : base(groups)
		{
		}
	}

	public partial class ConfigurationItem : XmlSerializableParameter
	{
		private string modeText;
		private string headerText;
		private string commandText;
		private string unitText;
		private string formulaText;
		private CalculationSet calculation;
		private double minimum;
		private double maximum;
		private bool isEdited;
		private ab.RequestInfo request;
		/// <summary>
		/// Static map from key strings to functions that produce a string, filled once in the
		/// static constructor.
		/// </summary>
		private static readonly System.Collections.Generic.Dictionary<string, System.Func<string>> valueProviders;
		/// <summary>
		/// The parameterless constructor gives an empty name and alternate name, number 0,
		/// Priority.Unknown and a null identifier.
		/// </summary>
		private ConfigurationItem() : base(string.Empty, string.Empty, 0, Priority.Unknown, null)
		{
		}
		/// <summary>
		/// Every index starts at -1, except pendingIndex, which starts at 0; hasPendingChange
		/// starts false.
		/// </summary>
		private class ParseState
		{
			internal bool hasPendingChange;
			internal int pendingIndex;
			internal int lineIndex = -1;
			internal int columnIndex = -1;
			internal int startIndex = -1;
			internal int endIndex = -1;
			internal int tokenIndex = -1;
			internal int valueIndex = -1;
			internal int depthIndex = -1;
			internal int groupIndex = -1;
			public ParseState() : base()
			{
			}
		}

		public ConfigurationItem(string name, string alternateName, string description, string mode, int number, UnitSpec units, ValueRange range, double minimumValue, double maximumValue, string header, string command, string unit, CalculationSet calculationSet, string formula, Identifier identifier, Priority priority) : base(name, alternateName, number, priority, identifier)
		{
			// A null calculation set is rejected before any property is assigned.
			if(calculationSet == null)
			{
				throw new System.ArgumentException((string) App.Strings.StringTable.TextAt25834());
			}

			Description = description;
			ModeText = mode;
			Minimum = minimumValue;
			Maximum = maximumValue;
			HeaderText = header;
			CommandText = command;
			Calculation = calculationSet;
			UnitText = unit;
			FormulaText = formula;
			UnitIndex = CreateUnitIndex(units);
			// The scale mapping wraps the given range with a converter bound to this instance's
			// ConvertValue, so each scaled value goes through this item.
			base.Scale = new ScaleMapping(range, new ValueConverter(ConvertValue));
		}

		static ConfigurationItem()
		{
			// Both providers are bound to the single shared DelegateCache instance, and their keys
			// come from the string table.
			valueProviders = new System.Collections.Generic.Dictionary<string, System.Func<string>>{[(string) App.Strings.StringTable.FirstProviderKey()] = new System.Func<string>(App.Devices.ConfigurationItem.DelegateCache.instance.GetFirstValue), [(string) App.Strings.StringTable.SecondProviderKey()] = new System.Func<string>(App.Devices.ConfigurationItem.DelegateCache.instance.GetSecondValue)};
		}
		[System.Serializable]
		private sealed partial class DelegateCache
		{
			public static System.Comparison<SortKey> sortComparison;
			public static readonly App.Devices.ConfigurationItem.DelegateCache instance = new App.Devices.ConfigurationItem.DelegateCache();
			public DelegateCache() : base()
			{
			}
		}
	}

	public partial class CalculationSet
	{
		private readonly System.Collections.Generic.Stack<ExpressionNode> nodes;
		private string expressionText;
		private Parameter[] inputs;
		private bool isValid;
		/// <summary>
		/// Inputs and IsValid are set through their properties, while the text and node stack go
		/// straight into the fields.
		/// </summary>
		private CalculationSet(string text, System.Collections.Generic.Stack<ExpressionNode> nodeStack, Parameter[] parameters, bool valid)
		{
			expressionText = text;
			nodes = nodeStack;
			Inputs = parameters;
			IsValid = valid;
		}
	}

	public partial class SortKey
	{
		private string first;
		private string second;
		private string third;
		private string fourth;
		public SortKey(string firstValue, string secondValue, string thirdValue, string fourthValue)
		{
			First = firstValue;
			Second = secondValue;
			Third = thirdValue;
			Fourth = fourthValue;
		}
	}
}
