/*
 * Feeds a list view with one row per content pack, a blank spacer row before each pack, and a
 * spacer plus a help row at the end. The constructor flattens the packs into one mixed object
 * list. GetView picks the row kind from the runtime type of each entry: string, HelpRow or
 * ContentPack. It reuses a recycled view only when that view's Tag holds the matching holder type.
 * Tapping a pack row stores that row's pack in a static on IAPListViewActivity and then starts the
 * activity; tapping the help row opens WebviewActivity with a title and a help page key.
 */
namespace CommunicationsPreferences
{
	using System;
	using App.Localization;
	using AddOnDownloads;
	using App.Helpers;
	using Dashboards;
	using System.Collections.Generic;
	using Android.App;
	using Android.Content;
	using Android.Content.PM;
	using Android.Graphics;
	using Android.OS;
	using Android.Runtime;
	using Android.Views;
	using Android.Widget;
	using Android.Util;
	using WelmeBex.Mobile.Applications.Settings;
	using WelmeBex.Resources.General;

	/// <summary>
	/// Exposes the adapter to the Android runtime under the registered Java name.
	/// </summary>
	[Android.Runtime.Register("iaca")]
	class CategoryListAdapter : ArrayAdapter<ContentPack>
	{
		#region Member Variables

		/// <summary>
		/// Mixed row list built once by FormatDataItems; the type of each element decides the row
		/// layout, and its length is what Count reports.
		/// </summary>
		private List<object> dataItems;
		/// <summary>
		/// Layout used for pack rows; it is also handed to the base adapter.
		/// </summary>
		private int layoutResourceId;
		#endregion

		#region Protected Properties

		/// <summary>
		/// Overrides the base count so spacer and help rows are included: 3 packs give 3 * 2 + 2 =
		/// 8 rows, and no packs still give 2.
		/// </summary>
		public override int Count
		{
			get { return this.dataItems.Count; }
		}

		#endregion

		#region Constructors

		//---------------------------------------
		// Constructor. Passes the provided data
		// to the default constructor
		//---------------------------------------
		internal CategoryListAdapter(Context context, int resourceId, IList<ContentPack> items)
			: base(context, resourceId, items)
		{
			// The row list is built from items here only, so packs added to items later do not
			// appear unless a new adapter is made.
			this.dataItems = FormatDataItems(items);
			layoutResourceId = resourceId;
		}
		#endregion

		#region Private functions

		//---------------------------------------
		// Formats the section header
		//---------------------------------------
		private List<object> FormatDataItems(IList<ContentPack> items)
		{
			// Layout is pairs of spacer then pack, closed by one more spacer and the help row.
			List<object> retList = new List<object>();

			foreach (ContentPack item in items)
			{
				// An empty string is a spacer; GetView shows it through the header layout with
				// empty title text.
				retList.Add(string.Empty);
				retList.Add(item);
			}

			retList.Add(string.Empty);
			// Marker entry that GetView recognises by type and renders as the help row.
			retList.Add(new HelpRow());

			return retList;
		}

		#endregion

		#region Overridden Functions

		//---------------------------------------
		// Returns the view used to display the 
		// data at the provided position.  
		//
		// It first checks to see if the type 
		// of data is a string, in which case it 
		// displays the data in the header row. 
		// If not, it passes the handling off to
		// GetList View
		//---------------------------------------
		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			View retView = convertView;

			try
			{
				// The string test comes first, so spacer entries never reach the ContentPack path.
				if (dataItems[position] is string)
				{
					var strItem = dataItems[position] as string;
					IAPCategorySpacerHolder viewSection = null;

					if (convertView == null)
					{
						CreateListHeaderHolderAndInflateView(ref convertView, ref viewSection);
					}
					else
					{
						// A recycled view may have been built for another row kind; if its Tag is
						// not a spacer holder, a fresh spacer view is inflated instead.
						viewSection = convertView.Tag as IAPCategorySpacerHolder;
						if (viewSection == null)
						{
							CreateListHeaderHolderAndInflateView(ref convertView, ref viewSection);
						}
					}

					ProcessListHeaderHolder(viewSection, strItem);

					return convertView;
				}
				else if (dataItems[position] is HelpRow)
				{
					HelpItemHolder viewItem = null;
					if (convertView == null)
					{
						CreateHelpItemHolderAndInflateView(ref convertView, ref viewItem);
					}
					else
					{
						viewItem = convertView.Tag as HelpItemHolder;
						if (viewItem == null)
						{
							CreateHelpItemHolderAndInflateView(ref convertView, ref viewItem);
						}
					}

					// Text and colour are re-applied on every call, so a recycled help view always
					// shows the current theme colour.
					viewItem.HelpText.Text = Strings.HelpText;
					viewItem.Root.Clickable = true;

					Color linkColor = ThemeColors.PrimaryColor;
					viewItem.HelpText.SetTextColor(linkColor);
					return convertView;
				}
				else
				{
					// Every other entry is treated as a pack row.
					return GetListView(position, ref convertView);
				}
			}
			catch (Exception e)
			{
				// After logging, control falls through and returns the convertView originally
				// passed in, which can be null.
				AppCore.ErrorReporter.LogException(e);
			}

			return retView;
		}

		private void CreateListHeaderHolderAndInflateView(ref View retView, ref IAPCategorySpacerHolder itemHolder)
		{
			// The inflater is looked up by a service name taken from StringTable.
			var layoutInflater = (LayoutInflater)Context.GetSystemService(StringTable.DecodeText013());

			// The spacer layout is inflated without a parent; the Tag set below is how later calls
			// recognise this view as a spacer.
			retView = layoutInflater.Inflate(2131427409, null);

			itemHolder = BuildListHeaderHolder(retView);
			retView.Tag = itemHolder;
		}

		private void ProcessListHeaderHolder(IAPCategorySpacerHolder viewSection, string strItem)
		{
			viewSection.TitleText.Text = strItem;
		}

		private IAPCategorySpacerHolder BuildListHeaderHolder(View row)
		{
			IAPCategorySpacerHolder retHolder = new IAPCategorySpacerHolder();

			retHolder.TitleText = row.FindViewById<TextView>(2131230836);

			return retHolder;
		}

		//---------------------------------------
		// Returns the view used to display the 
		// provided data at the given position.
		//
		// Uses the view holder pattern to access
		// view ids only once through FindViewById.
		//
		// If our object at the position index
		// is an IAPListItem, it displays the item.
		//---------------------------------------
		private View GetListView(int position, ref View convertView)
		{
			// With the layout built by FormatDataItems, only ContentPack entries reach this point.
			var item = dataItems[position] as ContentPack;

			ListItemHolder viewItem = null;
			if (convertView == null)
			{
				CreateListItemHolderAndInflateView(ref convertView, ref viewItem);
			}
			else
			{
				viewItem = convertView.Tag as ListItemHolder;
				if (viewItem == null)
				{
					CreateListItemHolderAndInflateView(ref convertView, ref viewItem);
				}
			}

			// The holder is rebound on every call, so a recycled row shows the pack at this
			// position and carries it for the tap handler.
			ProcessListItemHolder(viewItem, item);
			return convertView;
		}

		private void CreateListItemHolderAndInflateView(ref View retView, ref ListItemHolder itemHolder)
		{
			var layoutInflater = (LayoutInflater)Context.GetSystemService(StringTable.DecodeText013());

			retView = layoutInflater.Inflate(layoutResourceId, null);

			itemHolder = BuildListItemHolder(retView);
			retView.Tag = itemHolder;
		}

		private void ProcessListItemHolder(ListItemHolder viewItem, ContentPack productGroup)
		{
			// The pack's Version is what appears as the row title.
			viewItem.TitleText.Text = productGroup.Version;
			viewItem.Category = productGroup;

			ProcessSupportedVehicleList(viewItem, productGroup);
		}

		private void ProcessSupportedVehicleList(ListItemHolder viewItem, ContentPack productGroup)
		{
			// Count text example: 1 gives the single-vehicle string, 4 gives the format string
			// filled with 4, and 0 gives the plural text but the view is then made invisible.
			var vehicleListCount = productGroup.UniqueFileCount;
			viewItem.CountText.Text = vehicleListCount == 1 ? Strings.YouHaveOneVehicleSupportedByTheseAddOnsText :
															string.Format(Strings.YouHaveMultipleVehiclesSupportedByTheseAddOnsFormatString, vehicleListCount);

			// Invisible rather than Gone keeps the row height the same whether or not the count
			// shows.
			viewItem.CountText.Visibility = vehicleListCount > 0 ? ViewStates.Visible : ViewStates.Invisible;
		}

		private ListItemHolder BuildListItemHolder(View row)
		{
			ListItemHolder retHolder = new ListItemHolder();

			retHolder.Root = row.FindViewById<LinearLayout>(2131230837);
			// The tap handler is attached once, when the holder is built, so recycled rows do not
			// collect extra handlers; it finds the current pack through the Tag.
			retHolder.Root.Click += ShowItemInfo;

			retHolder.TitleText = row.FindViewById<TextView>(2131230842);
			retHolder.CountText = row.FindViewById<TextView>(2131230840);
			return retHolder;
		}

		private void CreateHelpItemHolderAndInflateView(ref View retView, ref HelpItemHolder itemHolder)
		{
			var layoutInflater = (LayoutInflater)Context.GetSystemService(StringTable.DecodeText013());

			retView = layoutInflater.Inflate(2131427412, null);

			itemHolder = BuildHelpItemHolder(retView);
			retView.Tag = itemHolder;
		}

		private HelpItemHolder BuildHelpItemHolder(View row)
		{
			HelpItemHolder retHolder = new HelpItemHolder();

			retHolder.HelpText = row.FindViewById<TextView>(2131230846);
			retHolder.Root = row.FindViewById<LinearLayout>(2131230845);
			retHolder.Root.Clickable = true;
			// Attached once per inflated help view, like the pack-row handler.
			retHolder.Root.Click += ProcessHelpClick;

			return retHolder;
		}

		private void ShowItemInfo(object sender, EventArgs args)
		{
			try
			{
				// The handler goes on only when the tapped view's own Tag holds a ListItemHolder,
				// which requires Root to be the view that received the Tag at inflation.
				var tappedRow = sender as ViewGroup;
				if (tappedRow != null)
				{
					var holder = tappedRow.Tag as ListItemHolder;
					if (holder != null)
					{
						// The pack is passed through a static before the activity starts, not
						// through the intent.
						IAPListViewActivity.ViewModel = holder.Category;

						var intent = new Intent(this.Context, typeof(IAPListViewActivity));
						Context.StartActivity(intent);
					}
				}
			}
			catch (Exception e)
			{
				AppCore.ErrorReporter.LogException(e);
			}
		}

		private void ProcessHelpClick(object sender, EventArgs e)
		{
			try
			{
				var intent = new Intent(Context, typeof(WebviewActivity));

				// The title goes in as a resource id and the URL extra as a help page key.
				intent.PutExtra(WebviewActivity.TitleExtraKey, 2131689572);
				intent.PutExtra(WebviewActivity.UrlExtraKey, HelpActivity.HelpPageKeys.DiagnosticsKey);

				Context.StartActivity(intent);
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
		}

		#endregion

		#region Internal Classes

		//---------------------------------------
		// View holder pattern to keep references
		// to all created items.  FindViewById is
		// called once when creating the row,
		// then all operations use these variable
		// references...avoiding multiple
		// invocations to FindViewById and improving
		// performance.
		//---------------------------------------
		protected class IAPCategorySpacerHolder : Java.Lang.Object
		{
			#region Member Variables

			/// <summary>
			/// Holders derive from Java.Lang.Object because View.Tag only accepts Java objects.
			/// </summary>
			private TextView titleText;
			#endregion

			#region Properties

			internal TextView TitleText
			{
				get { return this.titleText; }
				set { this.titleText = value; }
			}

			#endregion
		}

		protected class ListItemHolder : Java.Lang.Object
		{
			#region Member Variables

			private LinearLayout root;
			private TextView titleText;
			private TextView countText;
			/// <summary>
			/// Set by ProcessListItemHolder and read by ShowItemInfo when the row is tapped.
			/// </summary>
			private ContentPack category;
			#endregion

			#region Properties

			internal LinearLayout Root
			{
				get { return this.root; }
				set { this.root = value; }
			}

			internal TextView TitleText
			{
				get { return titleText; }
				set { titleText = value; }
			}

			internal TextView CountText
			{
				get { return countText; }
				set { countText = value; }
			}

			internal ContentPack Category
			{
				get { return category; }
				set { category = value; }
			}

			#endregion
		}

		protected class RestoreItemHolder : Java.Lang.Object
		{
			#region Member Variables

			private LinearLayout root;
			private TextView label;
			#endregion

			#region Properties

			internal LinearLayout Root
			{
				get { return this.root; }
				set { this.root = value; }
			}

			internal TextView Label
			{
				get { return label; }
				set { label = value; }
			}

			#endregion
		}

		protected class HelpItemHolder : Java.Lang.Object
		{
			#region Member Variables

			private LinearLayout root;
			private TextView helpText;
			#endregion

			#region Properties

			internal LinearLayout Root
			{
				get { return this.root; }
				set { this.root = value; }
			}

			internal TextView HelpText
			{
				get { return helpText; }
				set { helpText = value; }
			}

			#endregion
		}

		/// <summary>
		/// Has no members; its type alone marks the help entry in dataItems.
		/// </summary>
		protected class HelpRow
		{
		}
		#endregion
	}
}
