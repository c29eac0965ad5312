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
	}
}
