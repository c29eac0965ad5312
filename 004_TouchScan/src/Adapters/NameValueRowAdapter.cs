/*
 * Binds NameValueRow items to one of two layouts per row. It uses the side-by-side NameValueRow
 * layout when the constructor flag is set (the default) or the row's ShowValue is true, and the
 * top/bottom layout otherwise. The holder type kept in a view's Tag records which layout the view
 * holds, so a recycled view is reused only for the same layout and is re-inflated otherwise. Both
 * branches write Name2 and Value the same way; only the layout differs.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Widget;
using Android.Views;
using WelmeBex.Mobile.Applications;

namespace Adapters
{
	internal class NameValueRowAdapter : ArrayAdapter<NameValueRow>
	{
		readonly IList<NameValueRow> _Items;
		readonly bool _ShowNameText;
		internal NameValueRowAdapter(Context context, int textViewResourceId, IList<NameValueRow> objects): this(context, textViewResourceId, objects, true)
		{}

		internal NameValueRowAdapter(Context context, int textViewResourceId, IList<NameValueRow> objects, bool showNameText)
			: base(context, textViewResourceId, objects)
		{
			_Items = objects;
			_ShowNameText = showNameText;
		}

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			View returnedView = convertView;

			// An out-of-range position returns convertView untouched, which may be null.
			if (position >= 0 && position < _Items.Count)
			{
				NameValueRow nameValue = _Items[position];

				if (_ShowNameText || nameValue.ShowValue)
				{
					NameValueViewHolder holder;

					if (returnedView != null && returnedView.Tag is NameValueViewHolder)
					{
						holder = (NameValueViewHolder)returnedView.Tag;
					}
					else
					{
						returnedView = ((LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.NameValueRow, null);
						holder = new NameValueViewHolder
						{
							NameTextView = returnedView.FindViewById<TextView>(Resource.Id.NameValueRow_NameText),
							ValueTextView = returnedView.FindViewById<TextView>(Resource.Id.NameValueRow_ValueText)
						};
						// Caching the holder saves repeated FindViewById lookups when this view is
						// recycled.
						returnedView.Tag = holder;
					}
					var nameTextView = holder.NameTextView;
					if (nameTextView != null)
					{
						nameTextView.Text = nameValue.Name2;

					}

					var valueTextView = holder.ValueTextView;
					if (valueTextView != null)
					{
						valueTextView.Text = nameValue.Value;
					}
				}
				else
				{
					StackedNameValueViewHolder holder;

					// For example, with the flag false, a row with ShowValue false that receives a
					// view tagged NameValueViewHolder gets a newly inflated stacked view instead.
					if (returnedView != null && returnedView.Tag is StackedNameValueViewHolder)
					{
						holder = (StackedNameValueViewHolder)returnedView.Tag;
					}
					else
					{
						returnedView = ((LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.NameValueRowTopBottom, null);
						holder = new StackedNameValueViewHolder
						{
							NameTextView = returnedView.FindViewById<TextView>(Resource.Id.NameValueRowTopBottom_NameText),
							ValueTextView = returnedView.FindViewById<TextView>(Resource.Id.NameValueRowTopBottom_ValueText)
						};
						returnedView.Tag = holder;
					}
					var nameTextView = holder.NameTextView;
					if (nameTextView != null)
					{
						nameTextView.Text = nameValue.Name2;

					}

					var valueTextView = holder.ValueTextView;
					if (valueTextView != null)
					{
						valueTextView.Text = nameValue.Value;
					}
				}
			}

			return returnedView;
		}
	}
}
