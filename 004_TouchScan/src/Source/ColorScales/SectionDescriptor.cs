namespace ColorScales
{
	internal class SectionDescriptor : Adapters.SubtitledNameValueRow
	{
		internal SectionDescriptor(string s_name, string format, string units, ConfigurationModel.__ndbc1b4c900ffe48d575b5da5 type) : base(s_name, format, units)
		{
			Value = type;
		}

		internal ConfigurationModel.__ndbc1b4c900ffe48d575b5da5 Value
		{
			get; private set;
		}
	}
}
