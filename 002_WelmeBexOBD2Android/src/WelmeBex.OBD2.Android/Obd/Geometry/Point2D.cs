/*
 * Immutable pair of double coordinates set once in the constructor.
 */
namespace Obd.Geometry
{
    internal class Point2D
    {
        public double X { get; }
        public double Y { get; }

        public Point2D(double x, double y)
        {
            X = x;
            Y = y;
        }
    }
}
