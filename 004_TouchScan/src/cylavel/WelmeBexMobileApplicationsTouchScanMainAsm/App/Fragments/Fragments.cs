namespace App.Fragments
{
    internal enum BarLayout
    {
        Offset = 0,
        Stacked = 1,
    }

    internal enum SeriesKind
    {
        Option0 = 0,
        Option1 = 1,
        Option2 = 2,
        Option3 = 3,
    }
}
