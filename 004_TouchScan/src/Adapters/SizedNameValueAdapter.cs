/*
 * Binds NameValueRow items in a sectioned list and chooses, per row, between the side-by-side and
 * stacked layouts in the same way as NameValueRowAdapter. It can also force the text size and
 * column weights. OverrideWeight and OverrideTextSize store values and set flags that GetRowView
 * applies on every bind. The flags are never cleared, so once called, an override stays in effect
 * for the adapter's lifetime. Rows already on screen pick up a change only when they are next
 * bound.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Widget;
using Android.Views;
using WelmeBex.Mobile.Applications;

namespace Adapters
{
	internal class SizedNameValueAdapter : SectionedListAdapter
	{
		readonly bool _NameValueOnSameLine;
		bool _OverrideWeight;
		int _NameWeight;
		int _ValueWeight;
		bool _OverrideTextSize;
		float _TextSize;

		public SizedNameValueAdapter(Context context, int textViewResourceId, IList<object> items)
			: this(context, textViewResourceId, items, true)
		{ }

		public SizedNameValueAdapter(Context context, int textViewResourceId, IList<object> items, bool nameValueOnSameLine)
			: base(context, textViewResourceId, items)
		{
			_NameValueOnSameLine = nameValueOnSameLine;
		}

		/// <summary>
		/// Weights apply only to rows in the side-by-side layout; stacked rows ignore them.
		/// </summary>
		public void OverrideWeight(int nameWeight, int valueWeight)
		{
			_NameWeight = nameWeight;
			_ValueWeight = valueWeight;
			_OverrideWeight = true;
		}

		/// <summary>
		/// The size is applied to name and value text in both layouts; TextView.TextSize takes
		/// scaled pixels.
		/// </summary>
		public void OverrideTextSize(float textSize)
		{
			_TextSize = textSize;
			_OverrideTextSize = true;
		}

		protected override View GetRowView(View view, object item)
		{
			View returnView = view;

			// Items that are not a NameValueRow get the incoming view back unchanged, which is
			// null if no view was recycled.
			if (item is NameValueRow nameValue)
			{
				// For example, with nameValueOnSameLine false, only rows constructed with
				// showValue true use the side-by-side layout.
				if (_NameValueOnSameLine || nameValue.ShowValue)
				{
					NameValueViewHolder holder;

					if (returnView != null && returnView.Tag is NameValueViewHolder)
					{
						holder = (NameValueViewHolder)returnView.Tag;
					}
					else
					{
						returnView = ((LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.NameValueRow, null);
						holder = new NameValueViewHolder
						{
							NameTextView = returnView.FindViewById<TextView>(Resource.Id.NameValueRow_NameText),
							ValueTextView = returnView.FindViewById<TextView>(Resource.Id.NameValueRow_ValueText)
						};
						returnView.Tag = holder;
					}

					var nameTextView = holder.NameTextView;
					if (nameTextView != null)
					{
						nameTextView.Text = nameValue.Name2;
						// The size is reapplied on each bind because a newly inflated view starts
						// from the size in its XML.
						if (_OverrideTextSize)
						{
							nameTextView.TextSize = _TextSize;
						}
						// The cast requires the text view's parent in the NameValueRow layout to
						// be a LinearLayout; any other parent makes it throw InvalidCastException.
						if (_OverrideWeight)
						{
							((LinearLayout.LayoutParams)nameTextView.LayoutParameters).Weight = _NameWeight;
						}
					}

					var valueTextView = holder.ValueTextView;
					if (valueTextView != null)
					{
						valueTextView.Text = nameValue.Value;
						if (_OverrideTextSize)
						{
							valueTextView.TextSize = _TextSize;
						}
						if (_OverrideWeight)
						{
							((LinearLayout.LayoutParams)valueTextView.LayoutParameters).Weight = _ValueWeight;
						}
					}
				}
				else
				{
					StackedNameValueViewHolder holder;

					if (returnView != null && returnView.Tag is StackedNameValueViewHolder)
					{
						holder = (StackedNameValueViewHolder)returnView.Tag;
					}
					else
					{
						returnView = ((LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.NameValueRowTopBottom, null);
						holder = new StackedNameValueViewHolder
						{
							NameTextView = returnView.FindViewById<TextView>(Resource.Id.NameValueRowTopBottom_NameText),
							ValueTextView = returnView.FindViewById<TextView>(Resource.Id.NameValueRowTopBottom_ValueText)
						};
						returnView.Tag = holder;
					}

					var nameTextView = holder.NameTextView;
					if (nameTextView != null)
					{
						nameTextView.Text = nameValue.Name2;
						if (_OverrideTextSize)
						{
							nameTextView.TextSize = _TextSize;
						}
					}

					var valueTextView = holder.ValueTextView;
					if (valueTextView != null)
					{
						valueTextView.Text = nameValue.Value;
						if (_OverrideTextSize)
						{
							valueTextView.TextSize = _TextSize;
						}
					}
				}
			}

			return returnView;
		}
	}
}
