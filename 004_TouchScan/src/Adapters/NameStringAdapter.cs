/*
 * Renders each NameItem in a sectioned list as a single text row, leaving headers and custom view
 * items to SectionedListAdapter, which calls GetRowView for every other entry. Each inflated row
 * keeps its TextView in a view holder stored on the view's Tag, so a recycled row skips both the
 * inflate and the view lookup. FindNameAt lets callers map a position, such as a tapped row, back
 * to its NameItem.
 */
using System.Collections.Generic;

using Android.Content;
using Android.Views;
using Android.Widget;

using App.Localization;

namespace Adapters
{
    /// <summary>
    ///     Adapter that shows name items as single text rows.
    /// </summary>
    [Android.Runtime.Register("nsa")]
    class NameStringAdapter : SectionedListAdapter
    {
        #region Private define
        /// <summary>
        /// Layout and text view resource ids used by the two-argument constructor; the
        /// four-argument constructor takes both from the caller instead.
        /// </summary>
        private const int DefaultLayoutId = 2131427484;
        private const int DefaultTextViewId = 2131230956;

        private class NameStringViewHolder : Java.Lang.Object
        {
            private TextView _nameTextView;
            public TextView NameTextView 
            {
                get
                {
                    return _nameTextView;
                }
                set
                {
                    _nameTextView = value;
                }
            }
        }
        #endregion

        #region Private variables
        protected int LayoutResourceId;
        protected int TextViewId;
        #endregion

        #region Constructors
        /// <summary>
        /// The layout id goes to the base ArrayAdapter as well as to LayoutResourceId, which
        /// GetRowView inflates for new rows.
        /// </summary>
        public NameStringAdapter(Context context, int layoutResourceId, int textViewId, IList<object> items) : base(context, layoutResourceId, items)
        {
            TextViewId = textViewId;
            LayoutResourceId = layoutResourceId;
		}

        public NameStringAdapter(Context context, IList<object> items) : base(context, DefaultLayoutId, items)
        {
            TextViewId = DefaultTextViewId;
            LayoutResourceId = DefaultLayoutId;
        }
        #endregion

        #region Public functions
        /// <summary>
        /// Returns null both for positions outside the list and for entries that are not NameItem,
        /// such as header strings, so callers must check the result.
        /// </summary>
        internal NameItem FindNameAt(int position)
        {
            if (position >= 0 && position < items.Count)
            {
                return items[position] as NameItem;
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region Overrides
        protected override global::Android.Views.View GetRowView(global::Android.Views.View convertView, object item)
        {
            var view = convertView;
            // Items of any other type fall through, and the recycled view comes back unchanged,
            // which may be null.
            if (item is NameItem)
            {
                var nameStringItem = item as NameItem;
                NameStringViewHolder viewHolder;
                // A recycled view whose Tag holds some other holder, for example a header row,
                // cannot be rebound here and is replaced by a freshly inflated row.
                if (view == null || !(view.Tag is NameStringViewHolder))
                {
                    //Use a layout inflater to initialize the row view from the resource
                    var vi = (LayoutInflater)Context.GetSystemService(StringTable.DecodeText013());
                    view = vi.Inflate(LayoutResourceId, null);

                    //Create a view holder for the new list item
                    viewHolder = new NameStringViewHolder { NameTextView = view.FindViewById<TextView>(TextViewId) };
                    view.Tag = viewHolder;
                }
                else
                {
                    //Reuse the already defined view holder
                    viewHolder = view.Tag as NameStringViewHolder;
                }
                viewHolder.NameTextView.Text = nameStringItem.Name;
            }
            return view;
        }
        #endregion
    }

}
