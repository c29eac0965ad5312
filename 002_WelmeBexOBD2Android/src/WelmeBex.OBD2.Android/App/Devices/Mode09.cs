/*
 * FlagReading passes its byte to ApplyFlags after the base is built. ChoiceReading stores 1 or 0
 * and shows one of the two supplied texts.
 */
namespace App.Devices
{
	public partial class FlagReading : FormattedReading
	{
		internal FlagReading(Parameter parameter, System.DateTime time, byte value) : base(parameter, time, value)
		{
			ApplyFlags(value);
		}
	}

	public partial class ChoiceReading : FormattedReading
	{
		internal ChoiceReading(Parameter parameter, System.DateTime time, bool selected, string selectedText, string otherText) : base(parameter, time, selected ? 1 : 0)
		{
			this.DisplayText = selected ? selectedText : otherText;
		}
	}
}
