using System.Collections;
using System.Collections.Generic;

namespace App.Helpers
{
	internal class DataSeries : IEnumerable<float>
	{
		List<float> values = new List<float>();		// A container for the data contained in the table
		internal IList<float> Values => values;		// A read only list of the data contained in the table
		/// <summary>
		/// On an empty series Min stays float.MaxValue and Max stays float.MinValue, so Min &gt;
		/// Max until the first Add.
		/// </summary>
		internal float Min { get; private set; } = float.MaxValue;       // The minimum value 
		internal float Max { get; private set; } = float.MinValue;       // The maximum value 
		internal string Name { get; private set; }

		public DataSeries(string name)
		{
			Name = name;
		}

		// Method to add a value to the collection and update the min/max values is applicable
		internal void Add(float dataValue)
		{
			// Separate checks, not else-if, so the first value sets both Min and Max. NaN is
			// stored but never changes them.
			if (dataValue < Min)
			{
				Min = dataValue;
			}

			if (dataValue > Max)
			{
				Max = dataValue;
			}

			// Add the value
			values.Add(dataValue);
		}

		// Allow this data to be enumeratable
		public IEnumerator<float> GetEnumerator()
		{
			return values.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return values.GetEnumerator();
		}
	}
}
