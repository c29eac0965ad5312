/*
 * Array adapter that keeps its reorderable entries in its own object list, copied from the
 * constructor's collection, and reports Count from that list instead of the base adapter's
 * storage. SwapItems exchanges two entries, can record the destination as the moving cell's
 * position, and tells attached views to refresh.
 */
using System.Collections.Generic;
using Android.App;
using Android.Database;
using Android.Views;
using Android.Widget;

namespace WelmeBex.Mobile.Applications
{
    internal abstract class EditableListAdapter<T> : ArrayAdapter<T>, Dashboards.IReorderableAdapter
    {
        //
        // UI
        //
        protected Activity HostActivity;
        protected int LayoutResource;

        public override int Count
        {
            get
            {
                return Items.Count;
            }
        }

        private List<object> items;
        internal List<object> Items
        {
            get { return items; }
            set { items = value; }
        }

        /// <summary>
        /// int.MinValue means no cell is moving; SwapItems sets it to the second index unless told
        /// not to.
        /// </summary>
        private int mobileCellPosition;
        public int MobileCellPosition
        {
            get
            {
                return mobileCellPosition;
            }
            set
            {
                mobileCellPosition = value;
            }
        }

        //
        // Constructors
        //
        internal EditableListAdapter(Activity activity, int layoutResourceId, IList<T> objects):base(activity, layoutResourceId, objects)
        {
            HostActivity = activity;
            LayoutResource = layoutResourceId;
            Items = new List<object>();
            // The references are copied into a new list, so reordering Items does not reorder the
            // caller's list.
            foreach (T item in objects)
            {
                Items.Add(item);
            }
            MobileCellPosition = int.MinValue;
        }

        //
        // Additional methods
        //
        public virtual void SwapItems(int indexOne, int indexTwo, bool doNotSetMobileCellPosition)
        {
            var temp = Items[indexOne];

            Items[indexOne] = Items[indexTwo];
            Items[indexTwo] = temp;

            if (!doNotSetMobileCellPosition)
            {
                MobileCellPosition = indexTwo;
            }

            NotifyDataSetChanged();
        }
    }
}
