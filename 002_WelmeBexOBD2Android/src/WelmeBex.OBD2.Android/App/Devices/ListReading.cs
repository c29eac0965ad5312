/*
 * Reading that pairs a numeric value with a fixed list of parameters, and whose text is those
 * parameters' own texts joined by the localized list separator.
 */
namespace App.Devices
{
	public class ListReading : ReadingBase
	{
		private Parameter[] parameters;
		internal ListReading(Parameter parameter, System.DateTime time, System.Collections.Generic.List<Parameter> items, double value) : base(parameter, time, value)
		{
			// ToArray copies the list, so later changes to the caller's list do not show up in
			// this reading.
			parameters = items.ToArray();
		}

		public override string ToString()
		{
			System.Text.StringBuilder builder = new System.Text.StringBuilder();
			for(int index = 0;index < parameters.Length;index++)
			{
				// The separator goes before every item except the first, so [A, B, C] gives "A",
				// separator, "B", separator, "C"; an empty list gives an empty string.
				if(index > 0)
				{
					builder.Append((string) App.Strings.StringTable.ListSeparatorText());
				}

				builder.Append(parameters[index].ToString());
			}

			return builder.ToString();
		}
	}
}
