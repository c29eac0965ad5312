/*
 * Lists the download groups of a single content pack, one row per group, with each row's look and
 * action button reflecting download and product state. The constructor copies the pack's groups
 * into dataItems, so no spacer or help entries are added. For each row, ProcessDownloadStatus
 * chooses one of six status renderers in a fixed priority order. Each renderer sets the shared row
 * widgets and tags the action button with the product and a ProductButtonState. A button click
 * reads that tag to stop or start a download through AppCore.PurchaseService, or to run the two
 * constructor callbacks. A row tap stores the group statically on IAPProductDetailsActivity and
 * opens it.
 */
namespace CommunicationsPreferences
{
	using System;
	using App.Localization;
	using AddOnDownloads;
	using App.Helpers;
	using System.Collections.Generic;
	using System.Linq;
	using Android.App;
	using Android.Content;
	using Android.Content.PM;
	using Android.Graphics;
	using Android.OS;
	using Android.Runtime;
	using Android.Views;
	using Android.Widget;
	using Android.Util;
	using WelmeBex.Resources.General;
	using WelmeBex.Mobile.Applications.Settings;

	/// <summary>
	/// Exposes the adapter to the Android runtime under the registered Java name.
	/// </summary>
	[Android.Runtime.Register("iapa")]
	class ProductListAdapter : ArrayAdapter<DownloadGroup>
	{
		#region Member Variables

		/// <summary>
		/// Row list copied from the pack's Groups; Count reports its length.
		/// </summary>
		private List<object> dataItems;
		private int layoutResourceId;
		/// <summary>
		/// Run only for a button in the Installed state, and always before followUpAction.
		/// </summary>
		private Action purchaseAction;
		/// <summary>
		/// Run right after purchaseAction, in the same click.
		/// </summary>
		private Action followUpAction;

		#endregion

		#region Protected Properties

		/// <summary>
		/// With no header entries added, this equals the number of groups in the pack.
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
		internal ProductListAdapter(Context context, int resourceId, ContentPack items, Action action, Action action2)
			: base(context, resourceId, items.Groups)
		{
			// The groups are copied here once; the base adapter receives the same Groups
			// collection.
			dataItems = FormatDataItems(items);
			layoutResourceId = resourceId;
			purchaseAction = action;
			followUpAction = action2;
		}
		#endregion

		#region Private functions

		//---------------------------------------
		// Formats the section header
		//---------------------------------------
		private List<object> FormatDataItems(ContentPack items)
		{
			List<object> retList = new List<object>();

			// A pack with no groups gives an empty list and so zero rows.
			retList.AddRange(items.Groups);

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
			var retView = convertView;

			try
			{
				// Strings are shown through the header layout; entries of any other type go to
				// GetListView.
				if (dataItems[position] is string)
				{
					var strItem = dataItems[position] as string;
					ListHeaderHolder viewSection = null;

					if (convertView == null)
					{
						CreateListHeaderHolderAndInflateView(ref convertView, ref viewSection);
					}
					else
					{
						viewSection = convertView.Tag as ListHeaderHolder;
						if (viewSection == null) 
						{
							CreateListHeaderHolderAndInflateView(ref convertView, ref viewSection);
						}
					}

					ProcessListHeaderHolder(viewSection, strItem);

					return convertView;
				}
				else
				{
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

		private void CreateListHeaderHolderAndInflateView(ref View retView, ref ListHeaderHolder itemHolder)
		{
			var layoutInflater = (LayoutInflater)Context.GetSystemService(StringTable.DecodeText013());

			// Header views get their own layout, recognised later by the ListHeaderHolder in their
			// Tag.
			retView = layoutInflater.Inflate(2131427421, null);

			itemHolder = BuildListHeaderHolder(retView);
			retView.Tag = itemHolder;
		}

		private void ProcessListHeaderHolder(ListHeaderHolder viewSection, string strItem)
		{
			viewSection.TitleText.Text = strItem;
		}

		private ListHeaderHolder BuildListHeaderHolder(View row)
		{
			ListHeaderHolder retHolder = new ListHeaderHolder();

			retHolder.TitleText = row.FindViewById<TextView>(2131230876);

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
			// Entries added by FormatDataItems are all DownloadGroup items from items.Groups.
			var productGroup = dataItems[position] as DownloadGroup;

			ListItemHolder viewItem = null;
			if (convertView == null)
			{
				CreateListItemHolderAndInflateView(ref convertView, ref viewItem);
			}
			else
			{
				// A recycled view whose Tag is not a ListItemHolder is replaced by a freshly
				// inflated row.
				viewItem = convertView.Tag as ListItemHolder;
				if (viewItem == null)
				{
					CreateListItemHolderAndInflateView(ref convertView, ref viewItem);
				}
			}

			// Rebinding on every call makes a recycled row fully reflect the group at this
			// position.
			ProcessListItemHolder(viewItem, productGroup);
			return convertView;
		}

		private void CreateListItemHolderAndInflateView(ref View retView, ref ListItemHolder itemHolder)
		{
			var layoutInflater = (LayoutInflater)Context.GetSystemService(StringTable.DecodeText013());

			retView = layoutInflater.Inflate(layoutResourceId, null);

			itemHolder = BuildListItemHolder(retView);
			retView.Tag = itemHolder;
		}

		private void ProcessListItemHolder(ListItemHolder viewItem, DownloadGroup productGroup)
		{
			viewItem.TitleText.Text = productGroup.Product.DisplayName;
			// Stored for ShowItemInfo, which reads it back from the row's Tag.
			viewItem.Item = productGroup;

			ProcessDownloadStatus(viewItem, productGroup);
		}

		/// <summary>
		/// The first matching rule wins: any download running or not started; then any download not
		/// completed; then pending install or update ready; then consumable; then needs attention;
		/// otherwise the price view. Each renderer sets the visibility of all six status widgets
		/// and the button Tag, because recycled rows would otherwise keep the previous row's state.
		/// Example: downloads [Completed, Completed] with IsUpdateReady true skip the first two
		/// rules and use ProcessPurchasedStatus.
		/// </summary>
		private void ProcessDownloadStatus(ListItemHolder viewItem, DownloadGroup productGroup)
		{
			if (productGroup.Downloads != null)
			{
				// This rule outranks the not-completed check below, so a group with one running
				// download and one failed download still shows as downloading.
				if (productGroup.Downloads.Any(x => (x.State == DownloadState.Downloading) || (x.State == DownloadState.NotStarted)))
				{
					ProcessDownloadingStatus(viewItem, productGroup);
					return;
				}
			}

			if (productGroup.Downloads != null)
			{
				// Reached only when no download is Downloading or NotStarted, so this matches
				// groups with some download left in another non-completed state; a null Downloads
				// list skips both download rules.
				if (productGroup.Downloads.Any(x => (x.State != DownloadState.Completed)))
				{
					ProcessDownloadedState(viewItem, productGroup);
					return;
				}
			}

			if (productGroup.Product.IsPendingInstall || productGroup.Product.IsUpdateReady)
			{
				ProcessPurchasedStatus(viewItem, productGroup);
				return;
			}

			// Consumable products get the Installed button state, whose click runs the two
			// constructor callbacks.
			if (productGroup.Product.IsConsumable)
			{
				ProcessCurrentlyAvailableStatus(viewItem, productGroup);
				return;
			}

			// Shows only the status icon, with no button.
			if (productGroup.Product.NeedsAttention)
			{
				ProcessAvailableInFutureStatus(viewItem, productGroup);
				return;
			}

			// Fallback when no download or product flag applies: shows price and vehicle count.
			ProcessAvailableStatus(viewItem, productGroup);
		}

		private void ProcessDownloadingStatus(ListItemHolder viewItem, DownloadGroup productGroup)
		{
			viewItem.StatusIcon.Visibility = ViewStates.Gone;

			viewItem.ActionButton.Visibility = ViewStates.Visible;
			viewItem.ActionButton.SetImageResource(2131165331);

			viewItem.StatusText.Visibility = ViewStates.Gone;

			viewItem.DownloadProgress.Visibility = ViewStates.Visible;
			// Adding 0.5 before the int cast rounds non-negative progress to the nearest whole:
			// 42.6 gives 43 and 42.4 gives 42.
			viewItem.DownloadProgress.Progress = (int)(productGroup.Progress + 0.5f);

			// The bar fills the row beside the button. Example: padding 8 + width 48 + padding 8 =
			// 64, and a root width of 720 minus 64 minus a title left of 16 gives a bar 640 wide.
			var buttonWidth = viewItem.ActionButton.PaddingLeft + viewItem.ActionButton.Width + viewItem.ActionButton.PaddingRight;
			var progressBarWidth = viewItem.Root.Width - buttonWidth - viewItem.TitleText.Left;

			viewItem.DownloadProgress.LayoutParameters.Width = progressBarWidth;

			viewItem.DownloadStatusText.Visibility = ViewStates.Visible;
			viewItem.DownloadStatusText.Text = productGroup.FormattedDownloadStatusString;
			// White status text marks an active download; the not-completed renderer uses red for
			// the same text.
			viewItem.DownloadStatusText.SetTextColor(Color.White);

			viewItem.VehiclesText.Visibility = ViewStates.Invisible;

			// The Tag carries the product and state to ProcessPurchaseOptionChanged; Downloading
			// makes the click stop the download.
			var productButtonStateHolder = new ProductAndButtonStateHolder(productGroup.Product, ProductButtonState.Downloading);
			viewItem.ActionButton.Tag = productButtonStateHolder;
		}

		private void ProcessDownloadedState(ListItemHolder viewItem, DownloadGroup productGroup)
		{
			viewItem.StatusIcon.Visibility = ViewStates.Gone;

			viewItem.ActionButton.Visibility = ViewStates.Visible;
			viewItem.ActionButton.SetImageResource(2131165329);

			viewItem.StatusText.Visibility = ViewStates.Gone;

			viewItem.DownloadProgress.Visibility = ViewStates.Visible;
			viewItem.DownloadStatusText.Visibility = ViewStates.Visible;
			viewItem.DownloadStatusText.Text = productGroup.FormattedDownloadStatusString;

			var buttonWidth = viewItem.ActionButton.PaddingLeft + viewItem.ActionButton.Width + viewItem.ActionButton.PaddingRight;
			var progressBarWidth = viewItem.Root.Width - buttonWidth - viewItem.TitleText.Left;

			viewItem.DownloadProgress.LayoutParameters.Width = progressBarWidth;

			viewItem.DownloadProgress.Progress = (int)(productGroup.Progress + 0.5f);
			viewItem.DownloadStatusText.SetTextColor(Color.Red);
			viewItem.VehiclesText.Visibility = ViewStates.Invisible;

			// Retry makes the button restart the download through StartProductDownload.
			var productButtonStateHolder = new ProductAndButtonStateHolder(productGroup.Product, ProductButtonState.Retry);
			viewItem.ActionButton.Tag = productButtonStateHolder;
		}

		private void ProcessPurchasedStatus(ListItemHolder viewItem, DownloadGroup productGroup)
		{
			viewItem.StatusIcon.Visibility = ViewStates.Gone;

			viewItem.ActionButton.Visibility = ViewStates.Visible;
			viewItem.ActionButton.SetImageResource(2131165330);

			viewItem.StatusText.Visibility = ViewStates.Gone;
			viewItem.DownloadProgress.Visibility = ViewStates.Gone;

			viewItem.DownloadStatusText.Visibility = ViewStates.Invisible;
			viewItem.VehiclesText.Visibility = ViewStates.Invisible;

			// Pending installs and ready updates also use Retry, so the click starts a product
			// download.
			var productButtonStateHolder = new ProductAndButtonStateHolder(productGroup.Product, ProductButtonState.Retry);
			viewItem.ActionButton.Tag = productButtonStateHolder;
		}

		private void ProcessCurrentlyAvailableStatus(ListItemHolder viewItem, DownloadGroup productGroup)
		{
			viewItem.StatusIcon.Visibility = ViewStates.Gone;

			viewItem.ActionButton.Visibility = ViewStates.Visible;
			viewItem.ActionButton.SetImageResource(2131165429);

			viewItem.StatusText.Visibility = ViewStates.Gone;
			viewItem.DownloadProgress.Visibility = ViewStates.Gone;

			viewItem.DownloadStatusText.Visibility = ViewStates.Invisible;
			viewItem.VehiclesText.Visibility = ViewStates.Invisible;

			// Installed makes the click run purchaseAction and then followUpAction.
			var productButtonStateHolder = new ProductAndButtonStateHolder(productGroup.Product, ProductButtonState.Installed);
			viewItem.ActionButton.Tag = productButtonStateHolder;
		}

		private void ProcessAvailableInFutureStatus(ListItemHolder viewItem, DownloadGroup productGroup)
		{
			viewItem.StatusIcon.Visibility = ViewStates.Visible;

			viewItem.ActionButton.Visibility = ViewStates.Gone;

			viewItem.DownloadProgress.Visibility = ViewStates.Gone;

			viewItem.DownloadStatusText.Visibility = ViewStates.Invisible;
			viewItem.StatusText.Visibility = ViewStates.Gone;
			viewItem.VehiclesText.Visibility = ViewStates.Invisible;

			// Clearing the Tag removes any state left by a recycled row, so the click handler
			// ignores this button.
			viewItem.ActionButton.Tag = null;
		}

		private void ProcessAvailableStatus(ListItemHolder viewItem, DownloadGroup productGroup)
		{
			viewItem.StatusIcon.Visibility = ViewStates.Gone;
			viewItem.ActionButton.Visibility = ViewStates.Gone;
			viewItem.DownloadProgress.Visibility = ViewStates.Gone;

			// The product's Price is shown as the status text.
			viewItem.StatusText.Text = productGroup.Product.Price;
			viewItem.StatusText.Visibility = ViewStates.Visible;

			var supportedVehiclesInstructions = productGroup.Files;
			if (supportedVehiclesInstructions != null)
			{
				// Count example: 1 gives the single-vehicle string and 3 gives the format string
				// filled with 3; 0 uses the plural text but is then made invisible.
				viewItem.VehiclesText.Text = supportedVehiclesInstructions.Count == 1 ? Strings.YouHaveOneVehicleSupportedByTheseAddOnsText :
																										string.Format(Strings.YouHaveMultipleVehiclesSupportedByTheseAddOnsFormatString, supportedVehiclesInstructions.Count);
				viewItem.VehiclesText.Visibility = supportedVehiclesInstructions.Count > 0 ? ViewStates.Visible : ViewStates.Invisible;
			}
			else
			{
				// With no Files list the vehicle line stays hidden while keeping its space.
				viewItem.VehiclesText.Visibility = ViewStates.Invisible;
			}

			viewItem.DownloadStatusText.Visibility = ViewStates.Invisible;
			// Clears button state carried over from a recycled row.
			viewItem.ActionButton.Tag = null;
		}

		private ListItemHolder BuildListItemHolder(View row)
		{
			ListItemHolder retHolder = new ListItemHolder();

			retHolder.Root = row.FindViewById<LinearLayout>(2131230854);
			// Handlers are attached once per inflated row, and they read state from Tags, so
			// rebinding never needs to re-wire them.
			retHolder.Root.Click += ShowItemInfo;

			retHolder.TitleText = row.FindViewById<TextView>(2131230861);
			retHolder.StatusText = row.FindViewById<TextView>(2131230855);
			retHolder.VehiclesText = row.FindViewById<TextView>(2131230859);

			retHolder.StatusIcon = row.FindViewById<ImageView>(2131230856);
			retHolder.ActionButton = row.FindViewById<ImageButton>(2131230850);
			retHolder.ActionButton.Click += ProcessPurchaseOptionChanged;

			retHolder.DownloadProgress = row.FindViewById<ProgressBar>(2131230852);
			retHolder.DownloadStatusText = row.FindViewById<TextView>(2131230853);

			return retHolder;
		}

		private void ShowItemInfo(object sender, EventArgs args)
		{
			try
			{
				var tappedRow = sender as ViewGroup;
				if (tappedRow != null)
				{
					var holder = tappedRow.Tag as ListItemHolder;
					if (holder != null)
					{
						// The group is passed through a static set before the activity starts.
						IAPProductDetailsActivity.CurrentProduct = holder.Item;

						var intent = new Intent(this.Context, typeof(IAPProductDetailsActivity));
						Context.StartActivity(intent);
					}
				}
			}
			catch (Exception e)
			{
				AppCore.ErrorReporter.LogException(e);
			}
		}

		private void ProcessPurchaseOptionChanged(object sender, EventArgs args)
		{
			try
			{
				var tappedButton = sender as ImageButton;
				if (tappedButton != null)
				{
					var productAndState = tappedButton.Tag as ProductAndButtonStateHolder;
					if(productAndState != null)
					{
						// The state written by the last renderer picks the action; no other state
						// is handled.
						switch (productAndState.ButtonState)
						{
							case ProductButtonState.Downloading:
								AppCore.PurchaseService.StopDownload(productAndState.Product.ProductIdentifier);
								break;
							case ProductButtonState.Purchase:
							case ProductButtonState.Retry:
								// Purchase and Retry both start a product download for the same
								// identifier.
								AppCore.PurchaseService.StartProductDownload(productAndState.Product.ProductIdentifier);
								break;
							case ProductButtonState.Installed:
								// The callbacks run in constructor order, purchaseAction first.
								purchaseAction();
								followUpAction();
								break;
						}
					}
				}
			}
			catch (Exception e)
			{
				AppCore.ErrorReporter.LogException(e);
			}
		}
		#endregion

		#region Enumerations

		/// <summary>
		/// The button state stored in each action button's Tag; ProcessPurchaseOptionChanged maps
		/// each value to an action.
		/// </summary>
		internal enum ProductButtonState
		{
			Purchase,
			Downloading,
			Retry,
			Installed,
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
		protected class ProductAndButtonStateHolder : Java.Lang.Object
		{
			#region Member Variables

			/// <summary>
			/// Pairs a product with the action its button should take; it derives from
			/// Java.Lang.Object so it can be stored in View.Tag.
			/// </summary>
			private ProductItem product;
			private ProductButtonState buttonState;
			#endregion

			#region Properties

			internal ProductItem Product
			{
				get { return this.product; }
				set { this.product = value; }
			}

			internal ProductButtonState ButtonState
			{
				get { return buttonState; }
				set { buttonState = value; }
			}

			#endregion

			internal ProductAndButtonStateHolder(ProductItem listItem, ProductButtonState state)
			{
				Product = listItem;
				ButtonState = state;
			}
		}

		protected class ListHeaderHolder : Java.Lang.Object
		{
			#region Member Variables

			/// <summary>
			/// Header holders derive from Java.Lang.Object so they can be stored in View.Tag.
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
			private TextView statusText;
			private TextView vehiclesText;
			private ImageView statusIcon;
			private ImageButton actionButton;
			private ProgressBar downloadProgress;
			private TextView downloadStatusText;
			/// <summary>
			/// Group bound by ProcessListItemHolder and read back by ShowItemInfo.
			/// </summary>
			private DownloadGroup item;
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

			internal TextView StatusText
			{
				get { return statusText; }
				set { statusText = value; }
			}

			internal TextView VehiclesText
			{
				get { return vehiclesText; }
				set { vehiclesText = value; }
			}

			internal ImageView StatusIcon
			{
				get { return statusIcon; }
				set { statusIcon = value; }
			}

			internal ImageButton ActionButton
			{
				get { return actionButton; }
				set { actionButton = value; }
			}

			internal ProgressBar DownloadProgress
			{
				get { return downloadProgress; }
				set { downloadProgress = value; }
			}

			internal TextView DownloadStatusText
			{
				get { return downloadStatusText; }
				set { downloadStatusText = value; }
			}

			internal DownloadGroup Item
			{
				get { return item; }
				set { item = value; }
			}
			#endregion
		}

		#endregion
	}
}
