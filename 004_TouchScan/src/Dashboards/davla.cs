using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using WelmeBex.Mobile.Applications;
using WelmeBex.Resources.General;
using AndroidX.Core.Content.Resources;
using WelmeBex.Mobile.Applications.Settings;
using App.Helpers;
using App.Localization;
using Summaries;

namespace Dashboards
{
	[Android.Runtime.Register("davla")]
	internal class davla : EditableListAdapter<VehicleSummary>
	{
		#region Fields

		private readonly Activity _activity;
		private readonly IDashboardReloader _dashboardsListView;

		#endregion

		#region Properties

		protected class ListHeaderHolder : Java.Lang.Object
		{
			#region Properties

			internal ImageView Icon { get; set; }											// Image that is clicked on to open the help page
			internal TextView Title { get; set; }											// Text that is shown to the user. It is the header string.

			#endregion
		}

		protected class ListItemHolder : Java.Lang.Object
		{
			#region Properties

			public VehicleSummary DashboardInformation { get; set; }						// Information about the dashboard that will be shown in this view
			public DashboardPanel DashboardPage { get; set; }								// Groups of readings shown in this view
			public LinearLayout DashboardLayout { get; set; }								// Holds the readings in a grid like fashion
			public ImageButton DeleteButton { get; set; }									// Holds is clicked on to show the user a message about deleting the dashboard
			public ImageButton CopyOrLinkButton { get; set; }								// Holds is clicked on to copy the dashboard or show the vehicles linked to it

			#endregion
		}

		#endregion

		#region davla(): Constructor

		public davla(Activity activity, int resourceId, IList<VehicleSummary> dashboardsInformation, Sensors.Vehicle activeVehicle, IDashboardReloader dashboardListView)
			: base(activity, resourceId, dashboardsInformation)
		{
			_activity = activity;
			Items = activeVehicle;
			_dashboardsListView = dashboardListView;
			base.Items = CreateDataSet(dashboardsInformation);
		}

		#endregion

		#region AddDashboard: Internal Method

		internal void AddDashboard(VehicleSummary dashboardInformation)
		{
			base.Items.Add(dashboardInformation);
		}

		#endregion

		#region ResetDashboards: Internal Method

		internal void ResetDashboards(IList<VehicleSummary> dashboardInformation)
		{
			base.Items = CreateDataSet(dashboardInformation);
		}

		#endregion

		#region CreateDataSet(): Private Method

		private List<Object> CreateDataSet(IList<VehicleSummary> dashboardInformation)
		{
			List<Object> AllData = new List<Object> ();

			// Add Header that will hold the help button
			AllData.Add (new TextHolder () { Text = WelmeBex.Resources.Dashboard.Strings.AddNewDeleteReorderDashbardsForActiveVehicleText } );

			string mapping = Sensors.VehicleFormatter.GetDisplayName (Items);

			// Add Header that shows the active vehicle name
			AllData.Add (mapping);

			// Add all vehicle dashboards
			AllData.AddRange (dashboardInformation);
			return AllData;

		}

		#endregion

		#region SwapItems(): Public Method

		/// <summary>
		/// This method is called when a user tries to move the dashboard around
		/// </summary>
		/// <param name="indexOne">Position of first index</param>
		/// <param name="indexTwo">Position of second index</param>
		/// <param name="doNotSetMobileCellPosition">True: If this method was called when a cell is no longer being moved by the user.</param>
		public override void SwapItems(int indexOne, int indexTwo, bool doNotSetMobileCellPosition)
		{
			// Call the base class for this method
			base.SwapItems (indexOne, indexTwo, doNotSetMobileCellPosition);

			// Update the display order of the dashboards to be saved
			UpdateDashboardDisplayOrder ();
		}
		#endregion

		#region GetView(): Public Method

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			View v = convertView;

			try
			{
				// Get the item that need to be displayed
				var item = base.Items[position];

				if (item is TextHolder)
				{
					return GetHeaderListItem (position, ref convertView);
				}
				else if (item is string)
				{
					return GetHeaderVehicleGroupListItem (position, ref convertView);
				}
				else
				{
					GetCustomListItem (position, ref convertView);
					convertView.Visibility = MobileCellPosition == position ? ViewStates.Invisible : ViewStates.Visible;
					convertView.TranslationY = 0;
					return convertView;
				}
			}
			catch (System.Exception ex)
			{
				AppCore.ErrorReporter.LogException (ex);
			}

			return v;
		}

		#endregion

		#region GetHeaderListItem(): Private Method

		private View GetHeaderListItem(int position, ref View convertView)
		{
			var item = base.Items [position] as TextHolder;

			ListHeaderHolder holder = null;

			if (convertView == null)
			{
				CreateListHeader (ref convertView, ref holder);
			}
			else
			{
				holder = convertView.Tag as ListHeaderHolder;
				if (holder == null)
				{
					CreateListHeader (ref convertView, ref holder);
				}
			}

			UpdateListHeader (holder, item.Text);

			return convertView;
		}

		#endregion

		#region GetHeaderVehicleGroupListItem(): Private Method

		private View GetHeaderVehicleGroupListItem(int position, ref View convertView)
		{
			string item = base.Items [position] as string;

			DashboardListAdapter.ListSectionHeaderHolder holder = null;

			if (convertView == null)
			{
				CreateVehicleGroupTableHeader (ref convertView, ref holder);
			}
			else
			{
				holder = convertView.Tag as DashboardListAdapter.ListSectionHeaderHolder;
				if (holder == null)
				{
					CreateVehicleGroupTableHeader (ref convertView, ref holder);
				}
			}

			UpdateVehicleGroupTableHeader (holder, item);

			return convertView;
		}

		#endregion

		#region CreateVehicleGroupTableHeader(): Private Method

		/// <summary>
		/// Show the vehicle name the user is currently working with.
		/// </summary>
		/// <param name="convertView">Convert view.</param>
		/// <param name="holder">Holder.</param>
		private void CreateVehicleGroupTableHeader(ref View convertView, ref DashboardListAdapter.ListSectionHeaderHolder holder)
		{
			// Create a Layout Inflator so that I can inflate layout view from XML
			LayoutInflater vi = (LayoutInflater)Context.GetSystemService (StringTable.DecodeText013 ());

			convertView = vi.Inflate (2131427366, null);

			holder = CreateListSectionHeader (convertView);

			convertView.Tag = holder;
		}

		#endregion

		#region CreateListSectionHeader(): Private Method

		private DashboardListAdapter.ListSectionHeaderHolder CreateListSectionHeader(View convertView)
		{
			return new DashboardListAdapter.ListSectionHeaderHolder () {
				SectionHeaderHolderTextView = convertView.FindViewById<TextView> (2131230749)
			};
		}

		#endregion

		#region UpdateVehicleGroupTableHeader(): Private Method

		/// <summary>
		/// Updates the view
		/// </summary>
		/// <param name="holder">Holder is responsible for showing the text of the active vehicle name</param>
		/// <param name="vehicleGroupName">Vehicle name to show</param>
		private void UpdateVehicleGroupTableHeader(DashboardListAdapter.ListSectionHeaderHolder holder, string vehicleGroupName)
		{
			holder.SectionHeaderHolderTextView.Text = vehicleGroupName;
		}

		#endregion

		#region CreateListHeader(): Private Method

		/// <summary>
		/// This will create the listview header
		/// </summary>
		/// <param name="convertView">Convert view.</param>
		/// <param name="holder">Holder.</param>
		private void CreateListHeader(ref View convertView, ref ListHeaderHolder holder)
		{
			// Create a Layout Inflator so that I can inflate layout view from XML
			LayoutInflater vi = (LayoutInflater)Context.GetSystemService (StringTable.DecodeText013 ());

			convertView = vi.Inflate (2131427364, null);

			holder = CreateListHeader(convertView);

			convertView.Tag = holder;
		}

		#endregion

		#region CreateListHeader(): Private Method

		private ListHeaderHolder CreateListHeader(View convertView)
		{

			var holder = new ListHeaderHolder () { 
				Title = convertView.FindViewById<TextView> (2131230739),
				Icon = convertView.FindViewById<ImageView>(2131230740),
			};

			holder.Icon.SetImageResource (2131165337);

			holder.Icon.Click += HeaderImage_OnClick;

			return holder;
		}

		#endregion

		#region UpdateListHeader(): Private Method

		/// <summary>
		/// Updates the apperance of the row.
		/// </summary>
		/// <param name="holder">Holder.</param>
		/// <param name="text">Text of the header</param>
		private void UpdateListHeader(ListHeaderHolder holder, string text)
		{
			holder.Title.Text = text;
		}

		#endregion

		#region GetCustomListItem(): Private Method

		private View GetCustomListItem(int position, ref View convertView)
		{
			var dashboardInformation = base.Items [position] as VehicleSummary;

			ListItemHolder holder = null;

			// Need to create a new row view
			if (convertView == null)
			{
				CreateListRow (ref convertView, ref holder);
			}
			else
			{
				holder = convertView.Tag as ListItemHolder;
				if (holder == null)
				{
					CreateListRow (ref convertView, ref holder);
				}
			}

			UpdateListRow (holder, dashboardInformation);

			return convertView;
		}

		#endregion

		#region CreateListRow(): Private Method

		private void CreateListRow(ref View convertView, ref ListItemHolder holder)
		{
			LayoutInflater vi = (LayoutInflater)Context.GetSystemService (StringTable.DecodeText013 ());

			convertView = vi.Inflate (LayoutResource, null);

			holder = CreateListItem (convertView);

			convertView.Tag = holder;
		}

		#endregion

		#region UpdateListRow(): Private Method

		private void UpdateListRow(ListItemHolder holder, VehicleSummary dashboardInformation)
		{
			holder.DashboardInformation = dashboardInformation;

			if (holder.DashboardPage != null)
			{
				holder.DashboardPage.Clear ();
			}

			string dashboard = AppCore.ItemBinder.GetDashboardPath (dashboardInformation.GetFileName ());

			holder.DashboardPage = new DashboardPanel (dashboard, true);
			holder.DashboardPage.LoadItems (_activity);
			holder.DashboardPage.Initialize (_activity, holder.DashboardLayout, null, null);

			// Create a tag that will be carried around with the button. This will make holder accessible.
			holder.CopyOrLinkButton.Tag = holder;
			holder.DeleteButton.Tag = holder;

			var icon = holder.DashboardInformation.IsCloudDashboard() ? 2131165404 : 2131165276;

			holder.CopyOrLinkButton.SetImageDrawable (ResourcesCompat.GetDrawable(_activity.Resources, icon, null));
		}
			

		#endregion

		#region UpdateDashboardDisplayOrder(): Private Method

		private void UpdateDashboardDisplayOrder()
		{
			// Get the values of the dashboard data that has been updated
			var dashboards = base.Items.Where (oo => oo is VehicleSummary).Select(oo => oo as VehicleSummary).ToList();

			for (int index = 0; index < dashboards.Count; index += 1)
			{
				dashboards [index].UpdateDisplayOrder (index);
			}
		}

		#endregion

		#region CreateListItem(): Private Method

		private ListItemHolder CreateListItem(View convertView)
		{
			var holder = new ListItemHolder ()
			{
				DeleteButton = convertView.FindViewById<ImageButton> (2131230785),
				CopyOrLinkButton = convertView.FindViewById<ImageButton> (2131230784),
				DashboardLayout = convertView.FindViewById<LinearLayout> (2131230757),
			};

			holder.DeleteButton.Click += DashboardListViewAdapter_DashboardDeleteButton_OnClick;
			holder.CopyOrLinkButton.Click += DashboardListViewAdapter_DashboardCopyOrLinkButton_OnClick;

			return holder;
		}

		#endregion

		#region DeleteCurrentVehicleFromDashboard(): Private Method

		private void DeleteCurrentVehicleFromDashboard( ListItemHolder holder)
		{
			base.Items.Remove (holder.DashboardInformation);

			// Update the indexes of all dashboards
			UpdateDashboardDisplayOrder ();

			string fileName = holder.DashboardInformation.GetFileName ();
			ThreadHelper.RunInBackground (() => AppCore.ItemBinder.DeleteDashboard (fileName));
	
			//Reload data
			NotifyDataSetChanged ();
		}

		#endregion

		#region DashboardListViewAdapter_DashboardCopyOrLinkButton_OnClick(): Private Event

		private void DashboardListViewAdapter_DashboardCopyOrLinkButton_OnClick(object sender, EventArgs e)
		{
			try {
				ImageButton imageButton = sender as ImageButton;

				if (imageButton != null) {
					ListItemHolder holder = imageButton.Tag as ListItemHolder;

					if ( holder != null ) {

						if (holder.DashboardInformation.IsCloudDashboard ()) {
							ThreadHelper.RunInBackground (() => LinkVehicleToDashboardOnCloud (holder.DashboardInformation));
						} else {
							DialogHelper.ShowConfirmDialog (
								Context,
								Strings.CreateACopyOfThisDashboardText,
								Strings.CopyDashboardText,
								Strings.CopyText,
								Strings.CancelText,
								() => CopyDashboardToCloud (holder.DashboardInformation),
								null
							);
						}
					}
				}
			}
			catch (System.Exception ex) {
				AppCore.ErrorReporter.LogException (ex);
			}
		}

		#endregion

		#region LinkVehicleToDashboardOnCloud(): Private Method

		/// <summary>
		/// Shows the vehicles linked to the dashboard.
		/// </summary>
		/// <param name="dashboardInformation">Dashboard information.</param>
		private void LinkVehicleToDashboardOnCloud(VehicleSummary dashboardInformation)
		{
			string dashboardsForAllVehicles = string.Empty;

			foreach (string vehicleId in dashboardInformation.ParseVehicleIdsToUnlinkDashboard())
			{
				if (vehicleId != null)
				{
					Sensors.Vehicle vehicle = Sensors.DashboardRepository.GetVehicle (new ApplicationModel.VehicleId (null, vehicleId, vehicleId, (ApplicationModel.VehicleProfile)null));

					dashboardsForAllVehicles += Sensors.VehicleFormatter.GetDisplayName (vehicle) + StringTable.DecodeText1642 ();
				}
			}

			ThreadHelper.PostToUiThreadGuarded (() => DialogHelper.ShowConfirmDialog (Context, 
				string.Format (Strings.DashboardIsLinkedWithFollowingVehiclesFormatString, dashboardsForAllVehicles),
				Strings.LinkedVehiclesText,
				Strings.UnlinkText, 
				Strings.CancelText,
				() => LinkActiveVehicleToExistingDashboard (dashboardInformation), null));
		}

		#endregion

		#region LinkActiveVehicleToExistingDashboard(): Private Method

		private void LinkActiveVehicleToExistingDashboard(VehicleSummary dashboardInformation)
		{
			ThreadHelper.RunInBackground (() => {
				AppCore.ItemBinder.UnlinkDashboard (dashboardInformation.GetDashboardGuid ());
				AppCore.ItemBinder.SaveDashboardAt (Items, dashboardInformation, dashboardInformation.GetDisplayOrder ());

				ThreadHelper.PostToUiThreadGuarded (() => _dashboardsListView.ReloadDashboards (false));
			});
		}

		#endregion

		#region CopyDashboardToCloud(): Private Method

		/// <summary>
		/// Copies the dashboard.
		/// </summary>
		/// <param name="dashboardInformation">Dashboard information.</param>
		private void CopyDashboardToCloud(VehicleSummary dashboardInformation)
		{
			ThreadHelper.RunInBackground (() => {
				AppCore.ItemBinder.CopyDashboard (dashboardInformation.GetFileName (), Items);

				ThreadHelper.PostToUiThreadGuarded (() => _dashboardsListView.ReloadDashboards (true));
			});
		}

		#endregion

		#region HeaderImage_OnClick(): Private Event

		private void HeaderImage_OnClick( object sender, EventArgs e)
		{
			try 
			{
				Intent intent = new Intent(_activity, typeof(WebviewActivity));
				intent.PutExtra(WebviewActivity.TitleExtraKey, 2131689539);
				intent.PutExtra(WebviewActivity.UrlExtraKey, StringTable.DecodeText0952());
				_activity.StartActivity(intent);
			}
			catch (System.Exception ex) 
			{
				AppCore.ErrorReporter.LogException (ex);
			}
		}

		#endregion

		#region DashboardListViewAdapter_DashboardDeleteButton_OnClick(): Private Event

		private void DashboardListViewAdapter_DashboardDeleteButton_OnClick(object sender, EventArgs e)
		{
			try 
			{
				ImageButton imageButton = sender as ImageButton;
				if (imageButton != null) 
				{
					ListItemHolder holder = imageButton.Tag as ListItemHolder;

					if (holder != null)
					{
						string message = holder.DashboardInformation.IsCloudDashboard () ? Strings.DeleteLinkedDashboardWarningText : Strings.DeleteNonLinkedDashboardWarningText;

						DialogHelper.ShowConfirmDialog (
							Context,
							string.Format(Strings.ConfirmDeleteThisDashboardFormatString, message),
							Strings.DeleteDashboardText,
							Strings.DeleteText,
							Strings.CancelText,
							() => DeleteCurrentVehicleFromDashboard(holder),
							null);
					}
				}
			}
			catch (System.Exception ex) {
				AppCore.ErrorReporter.LogException (ex);
			}
		}

		#endregion

		#region Items: Property
		internal new Sensors.Vehicle Items { get; set; }
		#endregion
	}
}
