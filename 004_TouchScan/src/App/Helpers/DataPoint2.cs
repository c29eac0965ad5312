/*
 * Holds one X,Y float coordinate, fixed once the constructor sets it.
 */
namespace App.Helpers
{
	internal class DataPoint2
	{
		internal float X { get; private set; }
		internal float Y { get; private set; }

		internal DataPoint2(float x, float y)
		{
			X = x;
			Y = y;
		}
	}
}
