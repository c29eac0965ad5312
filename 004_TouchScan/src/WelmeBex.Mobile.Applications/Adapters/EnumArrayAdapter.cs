/*
 * Shows a list of values, by default every value of enum T, as text views whose text comes from
 * ResourceUtilities.GetDescription. GetDropDownView builds the TextView and sets its text; GetView
 * reuses that for the closed control and then applies ItemTextSize and tighter padding.
 * GetItemIndex maps a value back to its position, for example to preselect an entry.
 */
using System;
using System.Collections.Generic;

using Android.Content;
using Android.Views;
using Android.Widget;

using ApplicationModel;

namespace WelmeBex.Mobile.Applications.Adapters
{
    /// <summary>
    ///     Array adapter that shows the values of an enumeration by their display names.
    /// </summary>
    public class EnumArrayAdapter<T> : ArrayAdapter<T>
    {
        #region Private variables
        private IList<T> _items;
        private float _itemTextSize;
        #endregion

        #region Internal variables
        internal float ItemTextSize
        {
            get
            {
                return _itemTextSize;
            }
            set
            {
                _itemTextSize = value;
            }
        }
        #endregion

        #region Constructors
        public EnumArrayAdapter(Context context, int textViewResourceId, IList<T> items) : base(context, textViewResourceId, items)
        {
            _items = items;
            // Default text size for the closed view; drop-down rows keep the 18 set in
            // GetDropDownView.
            ItemTextSize = 18f;
        }

        public EnumArrayAdapter(Context context, int textViewResourceId) : this(context, textViewResourceId, GetEnumValues())
        {
        }
        #endregion

        #region Internal functions
        internal int GetItemIndex(T item)
        {
            // Returns -1 when the value is not in the list.
            return _items.IndexOf(item);
        }
        #endregion

        #region Private functions
        /// <summary>
        /// Enum.GetValues throws ArgumentException when T is not an enum, so the two-argument
        /// constructor works only for enum types.
        /// </summary>
        private static IList<T> GetEnumValues()
        {
            var values = new List<T>();
            foreach (T value in (T[])Enum.GetValues(typeof(T)))
            {
                values.Add(value);
            }
            return values;
        }
        #endregion

        #region Overrides
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // The closed view is built by the drop-down code, then resized and given 2-pixel
            // padding in place of the drop-down's 8 and 14 pixels.
            View view = GetDropDownView(position, convertView, parent);
            if (view is TextView)
            {
                var textView = (TextView)view;
                textView.TextSize = ItemTextSize;
                textView.SetPadding(2, 2, 2, 2);
            }
            return view;
        }

        public override View GetDropDownView(int position, View convertView, ViewGroup parent)
        {
            View view = convertView;
            // Positions outside the list return convertView unchanged, which may be null.
            if (position >= 0 && position < base.Count)
            {
                // A recycled view is cast to TextView, so it is expected to be one created here.
                if (view == null)
                {
                    var textView = new TextView(Context) { TextSize = 18f };
                    textView.SetPadding(8, 14, 8, 14);
                    view = textView;
                }
                T item = base.GetItem(position);
                ((TextView)view).Text = WelmeBex.Resources.ResourceUtilities.GetDescription(item);
            }
            return view;
        }
        #endregion
    }
}
