/*
 * Base adapter for lists that mix section headers with data rows. GetView checks each entry's
 * type: CustomViewItem entries build their own view, strings are shown through GetHeaderView, and
 * all other entries go to the abstract GetRowView of the derived adapter. The items list given to
 * the constructor is the same one passed to the base ArrayAdapter and is kept in a protected field
 * for derived classes to read.
 */
using System.Collections.Generic;

using Android.Content;
using Android.Views;
using Android.Widget;

using App.Localization;

namespace Adapters
{
    /// <summary>
    ///     Array adapter that shows string items as headers, lets custom view items build their own view
    ///     and leaves all other items to the derived adapter.
    /// </summary>
    [Android.Runtime.Register("oaa")]
    abstract class SectionedListAdapter : Android.Widget.ArrayAdapter<object>
    {
        #region Public variables
        public class HeaderViewViewHolder : Java.Lang.Object
        {
            private TextView _headerTextView;
            public TextView HeaderTextView
            {
                get
                {
                    return _headerTextView;
                }
                set
                {
                    _headerTextView = value;
                }
            }
        }
        #endregion

        #region Private variables
        private const int HeaderLayoutId = 2131427418;
        private const int HeaderTextId = 2131230866;

        /// <summary>
        /// Shared by reference with the caller and with derived adapters; entries may be strings,
        /// CustomViewItem instances or row items.
        /// </summary>
        protected IList<object> items;
        #endregion

        #region Constructors
        public SectionedListAdapter(Context context, int textViewResourceId, IList<object> items) : base(context, textViewResourceId, items)
        {
            this.items = items;
        }
        #endregion

        #region Public functions

        /// <summary>
        /// Does no range check, so an invalid position fails in the list's own indexer.
        /// </summary>
        public object GetItemAt(int position)
        {
            return items[position];
        }
        #endregion

        #region Overrides
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            if (position >= 0 && position < items.Count)
            {
                
                // CustomViewItem is tested first, so a custom item is never treated as a header or
                // a data row.
                if (items[position] is CustomViewItem)
                {
                    view = ((CustomViewItem)(items[position])).GetView(view);
                }
                else if (items[position] is string)
                {
                    view = GetHeaderView(view, (string)items[position]);
                }
                else
                {
                    view = GetRowView(convertView, items[position]);
                }
            }
            // An out-of-range position returns the recycled view unchanged.
            return view;
        }
        #endregion

        #region Protected functions
        protected virtual View GetHeaderView(View view, string headerOrFooterItem)
        {
            HeaderViewViewHolder viewHolder;
            // The recycled view is rebound only when its Tag already holds a HeaderViewViewHolder;
            // otherwise the header layout is inflated.
            if (view == null || !(view.Tag is HeaderViewViewHolder))
            {
                //Get layout inflater object.
                var vi = (LayoutInflater)Context.GetSystemService(StringTable.DecodeText013());

                view = vi.Inflate(HeaderLayoutId, null);

                viewHolder = new HeaderViewViewHolder();
                viewHolder.HeaderTextView = view.FindViewById<TextView>(HeaderTextId);

            }
            else
            {
                viewHolder = (view.Tag as HeaderViewViewHolder);
            }

            viewHolder.HeaderTextView.Text = headerOrFooterItem;
            return view;
        }

        /// <summary>
        /// Builds or rebinds the view for an entry that is neither a string nor a CustomViewItem;
        /// the recycled view passed in may be null.
        /// </summary>
        protected abstract View GetRowView(View view, object item);
        #endregion
    }

}
