/*
 * Lists price group rows, each with a name, a rate or placeholder description, and min, max and
 * average prices converted into the unit of the current unit system. Items are kept in a
 * dictionary keyed by ItemKey, which drives both Count and the position lookup in GetView, so the
 * list passed to the base ArrayAdapter only seeds it. ReloadItems swaps the whole set and redraws;
 * UpdateItem replaces one entry without redrawing, so the change shows only after Refresh or
 * another NotifyDataSetChanged. Rows keep a ListItemHolder on the view's Tag to avoid repeated
 * FindViewById calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.Content;
using Android.Views;
using Android.Widget;

using App.Helpers;
using App.Devices;
using App.Localization;
using ApplicationModel;
using ItemModels;

namespace Adapters
{
    /// <summary>
    ///     Array adapter for price groups.
    /// </summary>
    [Android.Runtime.Register("pgsa12")]
    class PriceGroupAdapter : ArrayAdapter<PriceGroupItem>
    {
        #region Private variables
        private const int MinPriceViewId = 2131230981;
        private const int RateViewId = 2131230979;
        private const int MaxPriceViewId = 2131230980;
        private const int NameViewId = 2131230982;
        private const int DescriptionViewId = 2131230983;

        /// <summary>
        /// Holds every displayed item; keys must be distinct, so each row has its own ItemKey.
        /// </summary>
        private Dictionary<ItemKey, PriceGroupItem> itemsByKey;
        private int _textId;
        #endregion

        #region Public variables
        /// <summary>
        /// Counts the dictionary rather than the base adapter's list, so the list view follows
        /// ReloadItems even though the base list is never changed.
        /// </summary>
        public override int Count => this.itemsByKey.Count;
        #endregion

        #region Constructors
        internal PriceGroupAdapter(Context context, int textViewResourcesId,
            IList<PriceGroupItem> items) : base(context, textViewResourcesId, items)
        {
            initItemDictionary(items);
            _textId = textViewResourcesId;
        }
        #endregion

        #region Private functions
        /// <summary>
        /// Builds a new dictionary on each call; Dictionary.Add throws ArgumentException if two
        /// items share a key, leaving itemsByKey holding only the items added before the duplicate.
        /// </summary>
        private void initItemDictionary(IList<PriceGroupItem> items)
        {
            itemsByKey = new Dictionary<ItemKey, PriceGroupItem>();
            foreach (var item in items)
            {
                itemsByKey.Add(item.Key, item);
            }
        }
        #endregion

        #region Internal functions
        /// <summary>
        ///     Update the adapter content.
        /// </summary>
        /// <param name="items">The items to use.</param>
        internal void ReloadItems(IList<PriceGroupItem> items)
        {
            initItemDictionary(items);
            NotifyDataSetChanged();
        }

        /// <summary>
        ///     Update an item in the adapter list.
        /// </summary>
        /// <param name="item">The item to update.</param>
        internal void UpdateItem(PriceGroupItem item)
        {
            // Items whose key is not already present are ignored, so UpdateItem can never add a
            // row.
            if (itemsByKey.ContainsKey(item.Key))
            {
                itemsByKey[item.Key] = item;
            }
        }

        /// <summary>
        ///     Update the adapter to redraw all items. 
        /// </summary>
        internal void Refresh()
        {
            NotifyDataSetChanged();
        }

        #endregion

        #region Overrides
        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            if (position >= 0 && position < itemsByKey.Count)
            {
                // Rows follow the dictionary's enumeration order, and the values are copied into a
                // new array on every call.
                PriceGroupItem item = this.itemsByKey.Values.ToArray()[position];

                /* Define current row view holder */
                ListItemHolder holder = null;

                /* Check row view object exists */
                if (convertView == null)
                {
                    InitializeItem(ref convertView, ref holder);
                }
                else
                {
                    /* Obtain existing view holder object. */
                    holder = convertView.Tag as ListItemHolder;
                    // A recycled view without a ListItemHolder on its Tag is inflated again rather
                    // than reused.
                    if (holder == null)
                    {
                        /* Recreate in case of null view holder */
                        InitializeItem(ref convertView, ref holder);
                    }
                }
                /* Update the view */
                UpdateHolderWithValue(holder, item);
            }
            // Positions out of range return the recycled view untouched.
            return convertView;
        }
        #endregion

        #region Private functions
        private void InitializeItem(ref View convertView, ref ListItemHolder holder)
        {
            /* Use a layout inflater to initialize the row view from the resource */
            var vi = (LayoutInflater)Context.GetSystemService(StringTable.DecodeText013());
            // Inflates the layout id given to the constructor, so that layout must contain all
            // five view ids that CreateViewHolder looks up.
            convertView = vi.Inflate(_textId, null);

            /* Create a view holder for the new list item */
            holder = CreateViewHolder(convertView);
            convertView.Tag = holder;
        }

        private void UpdateHolderWithValue(ListItemHolder holder, PriceGroupItem item)
        {
            holder.NameView.Text = item.Key.GetLabel();
            // The unit is looked up each time a row binds, so a change in the current unit system
            // shows on the next redraw.
            UnitConversion unit = AppCore.Clock.GetCurrent().GetUnitSystem().GetUnit(item.Key.UnitId());
            // With no rate, the description shows a fixed text followed by the unit symbol.
            holder.DescriptionView.Text = item.Rate != null
                ? WindowHelper.AddDirectionMark(ValueFormatting.ValueFormatter.FormatValue(item.Rate, true))
                : string.Concat(StringTable.DecodeText045(), unit.Symbol);

            PriceRange range = item.Range;
            if (range != null)
            {
                double? minPrice = null;
                if (range.Bounds().HasMin())
                {
                    // Bounds are converted into the display unit and rounded to the key's
                    // decimals; with 2 decimals, 12.347 becomes 12.35.
                    minPrice = Math.Round(unit.Convert(range.Bounds().Min()), item.Key.Decimals());
                }

                double? maxPrice = null;
                if (range.Bounds().HasMax())
                {
                    maxPrice = Math.Round(unit.Convert(range.Bounds().Max()), item.Key.Decimals());
                }

                // Conversion can reverse the order of the bounds; if min converts to 5.0 and max
                // to 3.0, they are swapped so MinPriceView shows 3.0 and MaxPriceView shows 5.0.
                if (minPrice.HasValue && maxPrice.HasValue && minPrice.Value > maxPrice.Value)
                {
                    double swap = minPrice.Value;
                    minPrice = maxPrice;
                    maxPrice = swap;
                }

                // A missing bound leaves its field empty; min, max and average share one format
                // string with the value and unit symbol.
                holder.MinPriceView.Text = minPrice.HasValue ? string.Format(StringTable.DecodeText046(), minPrice.Value, unit.Symbol) : string.Empty;
                holder.MaxPriceView.Text = maxPrice.HasValue ? string.Format(StringTable.DecodeText046(), maxPrice.Value, unit.Symbol) : string.Empty;
                holder.RateView.Text = range.Average().HasValue()
                    ? string.Format(StringTable.DecodeText046(), Math.Round(unit.Convert(range.Average().Value()), item.Key.Decimals()), unit.Symbol)
                    : string.Empty;
                // Returning here skips the clearing below, which runs only for items without a
                // range.
                return;
            }

            // Recycled rows keep their previous text, so all three price fields must be cleared
            // when the item has no range.
            holder.MinPriceView.Text = string.Empty;
            holder.MaxPriceView.Text = string.Empty;
            holder.RateView.Text = string.Empty;
        }

        private ListItemHolder CreateViewHolder(View view)
        {
            return new ListItemHolder
            {
                MinPriceView = view.FindViewById<TextView>(MinPriceViewId),
                RateView = view.FindViewById<TextView>(RateViewId),
                MaxPriceView = view.FindViewById<TextView>(MaxPriceViewId),
                NameView = view.FindViewById<TextView>(NameViewId),
                DescriptionView = view.FindViewById<TextView>(DescriptionViewId)
            };
        }
        #endregion

        #region ListItem holder
        /// <summary>
        /// Caches the five text views of one row; deriving from Java.Lang.Object lets it be stored
        /// in a View's Tag.
        /// </summary>
        protected class ListItemHolder : Java.Lang.Object
        {
            internal TextView MinPriceView { get; set; }
            internal TextView RateView { get; set; }
            internal TextView MaxPriceView { get; set; }
            internal TextView DescriptionView { get; set; }
            internal TextView NameView { get; set; }
        }
        #endregion
    }
}
