namespace App.Devices
{
	public partial class ComputedParameter : Parameter
	{
		private int index;
		private bool isCustom;
		internal ComputedParameter(string name, int number, int position, bool isSupported, SampleFactoryBase factory, Priority priority, ParameterKind kind, ScaleMapping scale, bool custom = false) : base(name, number, isSupported, factory, priority, kind, scale, CreateIdentifier(number, position))
		{
			Index = position;
			IsCustom = custom;
		}

		/// <summary>The slot of this value in its PID's response.</summary>
		public int Index { get => index; private set => index = value; }

		/// <summary>True where the value is decoded by its own reading type rather than as a plain number.</summary>
		public bool IsCustom { get => isCustom; private set => isCustom = value; }

		/// <summary>PID and slot in one number.</summary>
		public int Id => Number * 256 + Index;

		public override string Title => SpellOut(Name);

		public override ReadinessMonitor Key => ReadinessMonitor.Monitor1;

		private static Identifier CreateIdentifier(int number, int position)
		{
			return new Identifier(string.Format(System.Globalization.CultureInfo.InvariantCulture, "01{0:X2}{1:D2}", number, position));
		}
	}

	public partial class IndexedParameter : ComputedParameter
	{
		private int subIndex;
		private string suffix;
		private VariantKind variant;
		internal IndexedParameter(string name, int number, int position, bool isSupported, SampleFactoryBase factory, Priority priority, ParameterKind kind, ScaleMapping scale, int itemIndex, string label) : base(name, number, position, isSupported, factory, priority, kind, scale, false)
		{
			subIndex = itemIndex;
			suffix = label;
			Variant = VariantKind.Unknown;
		}

		public VariantKind Variant { get => variant; set => variant = value; }

		/// <summary>The sensor number this value belongs to.</summary>
		public int SubIndex => subIndex;

		/// <summary>What this value of the sensor is.</summary>
		public string Suffix => suffix;
	}
}
