/*
 * Enums for bar layout (offset or stacked) and series direction.
 */
namespace App.Fragments
{
    internal enum BarLayout
    {
        Offset = 0,
        Stacked = 1,
    }

    internal enum SeriesKind
    {
        Right = 0,
        Left = 1,
        Down = 2,
        Up = 3,
    }
}
