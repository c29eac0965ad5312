/*
 * Lists network choices as rows with a name, a grouping code and a check mark, and tracks one
 * selected EnhancedNetworkItem. The selection starts as the first item, changes when a row is
 * tapped, or is chosen by SelectNetwork from a protocol and a grouping code. In dropdown mode the
 * closed view shows only the selected item's name in a plain TextView, while GetDropDownView
 * always shows full rows. Row clicks are routed through a holder stored in both the row's Tag and
 * its inner layout's Tag, so the handler can find the item without a position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;
using App.Devices;
using App.Helpers;
using ApplicationModel;
using Networking;

namespace Adapters;

[Android.Runtime.Register("ensa")]
internal class EnhancedNetworkAdapter : SectionedListAdapter
{
	/// <summary>
	/// When true, GetRowView shows only the current selection's name instead of a full row.
	/// </summary>
	private bool dropdownMode;

	private EnhancedNetworkItem selectedItem;

	public EnhancedNetworkAdapter(Context context, IList<object> items, bool dropdownMode)
		: base(context, 2131427484, items)
	{
		this.dropdownMode = dropdownMode;
		// This is null when the list is empty or when the first entry is not an
		// EnhancedNetworkItem.
		SelectedItem = Enumerable.FirstOrDefault<object>((IEnumerable<object>)items) as EnhancedNetworkItem;
	}

	internal void SelectNetwork(DeviceStatus? obdProtocol, string groupingCode)
	{
		// Every entry is cast to EnhancedNetworkItem here, so the list must hold only that type.
		var list = (from item in (IEnumerable<object>)items
			let networkRow = (EnhancedNetworkItem)item
			where networkRow.ObdProtocol == obdProtocol
			select networkRow).ToList();
		// A single protocol match is taken as it is, without comparing names.
		if (list.Count == 1)
		{
			SelectedItem = list[0];
			return;
		}
		// With several matches the name is compared against Network.GetName(), not GroupingCode;
		// for example, matches named "A" and "B" with code "B" select "B", with code "C" fall back
		// to "A". No match at all leaves SelectedItem null.
		SelectedItem = list.FirstOrDefault(network => network.Network.GetName() == groupingCode) ?? list.FirstOrDefault();
	}

	protected override View GetRowView(View convertView, object item)
	{
		if (dropdownMode)
		{
			// The closed dropdown view shows the selection, and falls back to the row's own item
			// only when nothing is selected.
			return GetSelectedTextView(convertView, SelectedItem ?? item);
		}
		return GetNetworkRowView(convertView, item);
	}

	public override View GetDropDownView(int position, View convertView, ViewGroup parent)
	{
		// Positions outside the list return convertView unchanged.
		if (position >= 0 && position < ((ICollection<object>)items).Count)
		{
			return GetNetworkRowView(convertView, items[position]);
		}
		return convertView;
	}

	private View GetNetworkRowView(View convertView, object item)
	{
		var view = convertView;
		if (item is EnhancedNetworkItem)
		{
			EnhancedNetworkSelectorRowViewHolder enhancedNetworkSelectorRowViewHolder;
			if ((object)view == null || !((object)view.Tag is EnhancedNetworkSelectorRowViewHolder))
			{
				view = ((LayoutInflater)(object)this.Context.GetSystemService((string)App.Localization.StringTable.DecodeText013()))
					.Inflate(2131427397, (ViewGroup)null);
				enhancedNetworkSelectorRowViewHolder = new EnhancedNetworkSelectorRowViewHolder()
				{
					NameTextView = view.FindViewById<TextView>(2131230791),
					CodeTextView = view.FindViewById<TextView>(2131230790),
					CheckImageView = view.FindViewById<ImageView>(2131230788)
				};
				view.Tag = (Java.Lang.Object)enhancedNetworkSelectorRowViewHolder;
				// The inner layout carries the same holder so OnNetworkRowClick can read the row's
				// item from the click sender.
				var linearLayout = view.FindViewById<LinearLayout>(2131230789);
				((View)linearLayout).Tag = (Java.Lang.Object)enhancedNetworkSelectorRowViewHolder;
				((View)linearLayout).Click += OnNetworkRowClick;
			}
			else
			{
				enhancedNetworkSelectorRowViewHolder =
					(object)view.Tag as EnhancedNetworkSelectorRowViewHolder;
			}
			// Item is refreshed on every bind so a click on a recycled row selects the item it
			// shows now.
			enhancedNetworkSelectorRowViewHolder.Item = (EnhancedNetworkItem)item;
			enhancedNetworkSelectorRowViewHolder.NameTextView.Text = ((EnhancedNetworkItem)item).DisplayName;
			enhancedNetworkSelectorRowViewHolder.CodeTextView.Text = ((EnhancedNetworkItem)item).GroupingCode;
			((View)enhancedNetworkSelectorRowViewHolder.CheckImageView).Visibility =
				(object)SelectedItem == (EnhancedNetworkItem)item ? ViewStates.Visible : ViewStates.Invisible;
			return view;
		}
		return view;
	}

	private View GetSelectedTextView(View convertView, object item)
	{
		// A recycled view is reused only when it is already a TextView; otherwise a new one is
		// made with text size 18 and fixed padding.
		var textView = (object)convertView as TextView;
		if ((object)textView == null)
		{
			textView = new TextView(this.Context);
			textView.TextSize = 18f;
			((View)textView).SetPadding(8, 14, 8, 14);
		}
		var network = (EnhancedNetworkItem)item;
		textView.Text = network.DisplayName;
		return (View)(object)textView;
	}

	private void OnNetworkRowClick(object sender, System.EventArgs e)
	{
		try
		{
			var linearLayout = sender as LinearLayout;
			if ((object)linearLayout != null &&
			    (object)((View)linearLayout).Tag is EnhancedNetworkSelectorRowViewHolder enhancedNetworkSelectorRowViewHolder)
			{
				// Redrawing the list moves the check mark to the newly selected row.
				SelectedItem = enhancedNetworkSelectorRowViewHolder.Item;
				((BaseAdapter)this).NotifyDataSetChanged();
			}
		}
		catch (System.Exception ex)
		{
			AppCore.ErrorReporter.LogException(ex);
		}
	}

	internal ConnectedModule SelectedNetwork
	{
		get
		{
			var item = SelectedItem;
			// This is null when nothing is selected or the selected item carries no network.
			return item?.Network;
		}
	}

	internal EnhancedNetworkItem SelectedItem
	{
		get { return selectedItem; }
		private set { selectedItem = value; }
	}

	private class EnhancedNetworkSelectorRowViewHolder : Java.Lang.Object
	{
		private TextView nameTextView;

		private TextView codeTextView;

		private ImageView checkImageView;

		private EnhancedNetworkItem item;

		internal TextView NameTextView
		{
			get { return nameTextView; }
			set { nameTextView = value; }
		}

		internal TextView CodeTextView
		{
			get { return codeTextView; }
			set { codeTextView = value; }
		}

		internal ImageView CheckImageView
		{
			get { return checkImageView; }
			set { checkImageView = value; }
		}

		internal EnhancedNetworkItem Item
		{
			get { return item; }
			set { item = value; }
		}
	}
}
