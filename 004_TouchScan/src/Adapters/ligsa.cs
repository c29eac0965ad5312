/*
 * Shows ItemGroup lists as sections: each group's Title becomes a header row and each entry of its
 * Groups becomes a row bound as a SelectionGroup. The base class renders the string entries as
 * headers and sends every other position to GetItemView, which reuses or inflates the row and
 * binds it. A row shows the group's name and either its first selected item's display name or a
 * formatted selected count, depending on UseSingleSelector. Tapping a row's main layout asks
 * SelectionManager to switch to that group's Sections.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using App.Helpers;
using App.Localization;
using Dashboards;
using WelmeBex.Mobile.Applications.Adapters;

namespace Adapters;

[Android.Runtime.Register("ligsa")]
internal class ligsa : LoggableItemSectionAdapter<ItemGroup>
{
	public ligsa(Context context, int resourceId, IList<ItemGroup> groups, IConfigurationPanel selectionManager, bool useSingleSelector)
		: base(context, resourceId, groups, selectionManager, useSingleSelector)
	{
	}

	/// <summary>
	/// This runs from the base constructor. For example, group "A" with two entries and group "B"
	/// with one give ["A", a1, a2, "B", b1], so Count is 5.
	/// </summary>
	protected override List<object> BuildItems(IList<ItemGroup> list)
	{
		var list2 = new List<object>();
		foreach (var group in list)
		{
			var value = group;
			list2.Add(value.Title);
			list2.AddRange((IEnumerable<object>)value.Groups);
		}
		return list2;
	}

	protected override View GetItemView(int position, ref View convertView)
	{
		var group = Items[position] as SelectionGroup;
		ligsa.ListItemHolder listItemHolder = null;
		// A recycled view is reused only if its Tag holds a ListItemHolder; a header row's Tag
		// holds a header holder, so a new item row is inflated instead.
		if ((object)convertView == null)
		{
			CreateItemView(ref convertView, ref listItemHolder);
		}
		else
		{
			listItemHolder = (object)convertView.Tag as ligsa.ListItemHolder;
			if ((object)listItemHolder == null)
			{
				CreateItemView(ref convertView, ref listItemHolder);
			}
		}
		BindItem(listItemHolder, group);
		return convertView;
	}

	private void CreateItemView(ref View convertView, ref ligsa.ListItemHolder holder)
	{
		var layoutInflater = (LayoutInflater)(object)this.Context.GetSystemService(StringTable.DecodeText013());
		convertView = layoutInflater.Inflate(ResourceId, (ViewGroup)null);
		holder = CreateItemHolder(convertView);
		// The holder is stored in the Tag so later GetItemView calls can find it on recycled
		// views.
		convertView.Tag = (Java.Lang.Object)holder;
	}

	private void BindItem(ligsa.ListItemHolder holder, SelectionGroup group)
	{
		holder.DisplayNameTextView.Text = group.Name;
		// The count text is white when nothing is selected and uses the theme's primary colour
		// otherwise.
		var color = group.SelectedCount == 0
			? Color.White
			: ThemeColors.PrimaryColor;
		// Group is refreshed on every bind so a click on a recycled row switches to the group it
		// shows now.
		holder.Group = group;
		holder.NumberSelectedTextView.SetTextColor(color);
		// In multi-select mode the selected count is the single argument filled into the format
		// string.
		holder.NumberSelectedTextView.Text = UseSingleSelector
			? GetFirstSelectedName(group)
			: global::System.String.Format(StringTable.DecodeText047(), group.SelectedCount);
	}

	private string GetFirstSelectedName(SelectionGroup group)
	{
		// An empty string is shown when nothing in the group is selected.
		if (group.SelectedItems.Count > 0)
		{
			return group.SelectedItems[0].GetDisplayName();
		}
		return global::System.String.Empty;
	}

	private ligsa.ListItemHolder CreateItemHolder(View v)
	{
		// The click handler is attached once, when the holder is created, so rebinding a recycled
		// row does not add duplicate handlers.
		var listItemHolder = new ligsa.ListItemHolder()
		{
			MainLayout = v.FindViewById<LinearLayout>(2131230874),
			DisplayNameTextView =
				v.FindViewById<TextView>(2131230873),
			NumberSelectedTextView =
				v.FindViewById<TextView>(2131230875)
		};
		((View)listItemHolder.MainLayout).Click += OnMainLayoutClick;
		return listItemHolder;
	}

	private void OnMainLayoutClick(object sender, System.EventArgs e)
	{
		try
		{
			// Only a LinearLayout sender whose Tag holds a ListItemHolder is handled; other
			// senders are ignored.
			if (sender is LinearLayout { Tag: ligsa.ListItemHolder listItemHolder })
			{
				SelectionManager.SwitchToSubGroup(listItemHolder.Group.Sections);
			}
		}
		catch (global::System.Exception ex)
		{
			// Errors are logged and not rethrown.
			AppCore.ErrorReporter.LogException(ex);
		}
	}

	protected class ListItemHolder : Java.Lang.Object
	{
		private SelectionGroup group;

		private LinearLayout mainLayout;

		private TextView displayNameTextView;

		private TextView numberSelectedTextView;

		public SelectionGroup Group
		{
			get { return this.group; }
			set { this.group = value; }
		}

		public LinearLayout MainLayout
		{
			get { return mainLayout; }
			set { mainLayout = value; }
		}

		public TextView DisplayNameTextView
		{
			get { return displayNameTextView; }
			set { displayNameTextView = value; }
		}

		public TextView NumberSelectedTextView
		{
			get { return numberSelectedTextView; }
			set { numberSelectedTextView = value; }
		}
	}
}
