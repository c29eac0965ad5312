/*
 * Base list adapter whose visible rows come from a flattened object list built by the subclass's
 * BuildItems, not from the items handed to ArrayAdapter. Count reports that flattened list's
 * length. GetView draws string entries as section headers from a shared header layout and passes
 * every other position to the subclass's GetItemView. Dispose clears the held references once and
 * always calls the base Dispose.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Views;
using Android.Widget;
using App.Helpers;
using App.Localization;
using Dashboards;

namespace WelmeBex.Mobile.Applications.Adapters;

public abstract class LoggableItemSectionAdapter<T> : ArrayAdapter<T>
{
	protected bool isDisposed;

	protected int ResourceId;

	/// <summary>
	/// String entries are section headers; all other entries are rows for GetItemView.
	/// </summary>
	protected IList<object> Items;

	protected bool UseSingleSelector;

	private IConfigurationPanel selectionManager;

	protected abstract List<object> BuildItems(IList<T> items);

	protected abstract View GetItemView(int position, ref View convertView);

	internal IConfigurationPanel SelectionManager
	{
		get { return this.selectionManager; }
		private set { this.selectionManager = value; }
	}

	public override int Count
	{
		// The list view sizes itself from the flattened Items, not from ArrayAdapter's own list.
		get { return ((ICollection<object>)this.Items).Count; }
	}

	internal LoggableItemSectionAdapter(Context context, int resourceId, IList<T> items, IConfigurationPanel selectionManager, bool useSingleSelector)
		: base(context, resourceId, items)
	{
		this.ResourceId = resourceId;
		// BuildItems is called before the derived constructor body runs, so an override must not
		// depend on fields that the derived constructor sets.
		this.Items = BuildItems(items);
		this.SelectionManager = selectionManager;
		this.UseSingleSelector = useSingleSelector;
	}

	protected override void Dispose(bool disposing)
	{
		try
		{
			// A repeated call returns early, but the finally block still passes it to
			// base.Dispose.
			if (this.isDisposed)
			{
				return;
			}
			if (disposing)
			{
				// References are cleared only on explicit disposal, not from the finalizer path.
				this.SelectionManager = null;
				this.Items = null;
			}
			this.isDisposed = true;
		}
		catch (global::System.Exception ex)
		{
			AppCore.ErrorReporter.LogException(ex);
		}
		finally
		{
			base.Dispose(disposing);
		}
	}

	public override View GetView(int position, View convertView, ViewGroup parent)
	{
		// position must be inside Items.
		if (this.Items[position] is string)
		{
			var title = this.Items[position] as string;
			LoggableItemSectionAdapter<T>.ListHeaderHolder listHeaderHolder = null;
			// A recycled view is reused only if its Tag holds a header holder; an item row is
			// replaced by a freshly inflated header.
			if ((object)convertView == null)
			{
				CreateHeaderView(ref convertView, ref listHeaderHolder);
			}
			else
			{
				listHeaderHolder = (object)convertView.Tag as LoggableItemSectionAdapter<T>.ListHeaderHolder;
				if ((object)listHeaderHolder == null)
				{
					CreateHeaderView(ref convertView, ref listHeaderHolder);
				}
			}
			BindHeader(listHeaderHolder, title);
			return convertView;
		}
		return GetItemView(position, ref convertView);
	}

	protected void CreateHeaderView(ref View convertView, ref LoggableItemSectionAdapter<T>.ListHeaderHolder holder)
	{
		var layoutInflater = (LayoutInflater)(object)this.Context.GetSystemService(StringTable.DecodeText013());
		// Headers always use the same layout, independent of ResourceId.
		convertView = layoutInflater.Inflate(2131427421, (ViewGroup)null);
		holder = CreateHeaderHolder(convertView);
		// The holder is stored in the Tag so later GetView calls can reuse it.
		convertView.Tag = (Java.Lang.Object)holder;
	}

	protected void BindHeader(LoggableItemSectionAdapter<T>.ListHeaderHolder holder, string title)
	{
		holder.TitleTextView.Text = title;
	}

	protected LoggableItemSectionAdapter<T>.ListHeaderHolder CreateHeaderHolder(View v)
	{
		return new LoggableItemSectionAdapter<T>.ListHeaderHolder()
		{
			TitleTextView = v.FindViewById<TextView>(2131230876)
		};
	}

	protected class ListHeaderHolder : Java.Lang.Object
	{
		private TextView titleTextView;

		public TextView TitleTextView
		{
			get { return this.titleTextView; }
			set { this.titleTextView = value; }
		}
	}
}
