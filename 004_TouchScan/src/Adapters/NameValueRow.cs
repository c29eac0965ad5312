/*
 * Holds one display row: a fixed name, a changeable and overridable value, and a ShowValue flag
 * that adapters use to choose the side-by-side layout; the two-argument constructor and
 * SubtitledNameValueRow always leave it false.
 */
namespace Adapters
{
	internal class NameValueRow
	{
		internal readonly string Name2;
		readonly bool _ShowValue;

		internal NameValueRow(string name, string value) : this(name, value, false)
		{ }

		internal NameValueRow(string name, string value, bool showValue)
		{
			Name2 = name;
			Value = value;
			_ShowValue = showValue;
		}

		internal virtual string Value { get; set; }

		internal bool ShowValue
		{
			get { return _ShowValue; }
		}
	}

	internal class SubtitledNameValueRow : NameValueRow
	{
		internal string Subtitle;

		internal SubtitledNameValueRow(string name, string value, string subtitle) : base(name, value)
		{
			Subtitle = subtitle;
		}
	}
}
