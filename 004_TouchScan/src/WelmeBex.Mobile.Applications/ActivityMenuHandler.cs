using System;

using Android.App;
using Android.Views;
using Android.Widget;

namespace WelmeBex.Mobile.Applications
{
    /// <summary>
    /// Hands the item chosen in a popup menu to the activity's options menu handling: the popup is the options menu of a
    /// full-screen activity, opened by its own menu button on a phone without a menu key.
    /// </summary>
    internal class ActivityMenuHandler : Java.Lang.Object, PopupMenu.IOnMenuItemClickListener
    {
        private readonly Activity activity;

        internal ActivityMenuHandler(Activity activity)
        {
            this.activity = activity;
        }

        public Boolean OnMenuItemClick(IMenuItem item)
        {
            return this.activity.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Whether the activity shows its own button to the options menu (settings, exit): the phone has no menu key that opens it.
        /// </summary>
        internal static Boolean CanAccessSettings(Activity activity)
        {
            return !ViewConfiguration.Get(activity).HasPermanentMenuKey;
        }
    }
}
