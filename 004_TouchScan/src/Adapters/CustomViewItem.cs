using Android.Views;

namespace Adapters
{
    /// <summary>
    ///     A list item that builds its own row view (the sectioned adapters let it)
    /// </summary>
    internal interface CustomViewItem
    {
        View GetView(View view);
    }
}
