/*
 * A named, formatted row that also carries a ConfigurationModel.LogFile, fixed at construction.
 */
namespace ColorScales
{
	internal class SectionDescriptor : Adapters.SubtitledNameValueRow
	{
		internal SectionDescriptor(string s_name, string format, string units, ConfigurationModel.LogFile type) : base(s_name, format, units)
		{
			Value = type;
		}

		internal ConfigurationModel.LogFile Value
		{
			get; private set;
		}
	}
}
