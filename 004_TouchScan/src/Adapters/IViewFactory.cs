/*
 * Declares a contract that takes an Android View and returns a View.
 */
using Android.Views;

namespace Adapters
{
    internal interface IViewFactory
    {
        View GetView(View view);
    }
}
