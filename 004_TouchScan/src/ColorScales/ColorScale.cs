/*
 * Maps a numeric value onto a fixed seven-colour scale running from red to blue, and supplies
 * evenly spaced gradient stops for the same colours.
 */
using Android.Graphics;

namespace ColorScales
{
	internal static class ColorScale
	{
		internal static readonly Color[] Colors = new Color[]
		{
			Color.Red,
			Color.OrangeRed,
			Color.Orange,
			Color.Yellow,
			Color.YellowGreen,
			Color.Green,
			Color.Blue
		};

		internal static float[] CreateStops()
		{
			float[] stops = new float[Colors.Length];
			for (int i = 0; i < Colors.Length; i++)
			{
				// For example, seven colours give the stops 0, 1/6, 2/6 … 1.
				stops[i] = i / (Colors.Length - 1f);
			}
			return stops;
		}

		internal static int IndexOf(float value, float minValue, float maxValue, bool reversed)
		{
			// For example, range 0–100 and value 50 give 7*50/100 = 3.5, which truncates to 3
			// (Yellow), and reversed gives 6-3 = 3. Value 100 gives 7, which is clamped to 6;
			// reversed, it gives -1, which is clamped to 0.
			int index = (int)(Colors.Length * (value - minValue) / (maxValue - minValue));
			if (reversed)
			{
				index = Colors.Length - 1 - index;
			}

			if (index < 0)
			{
				index = 0;
			}
			else if (index >= Colors.Length)
			{
				index = Colors.Length - 1;
			}
			return index;
		}

		internal static Color GetColor(float value, float minValue, float maxValue, bool reversed)
		{
			return Colors[IndexOf(value, minValue, maxValue, reversed)];
		}

		internal static Color GetColor(int index)
		{
			if (index < 0)
			{
				index = 0;
			}
			else if (index >= Colors.Length)
			{
				index = Colors.Length - 1;
			}
			return Colors[index];
		}
	}
}
