using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content.Resources;
using App.Helpers;
using Dashboards;
using WelmeBex.Mobile.Applications.Components;
using WelmeBex.Resources.General;
using Sensors;
using Summaries;

namespace WelmeBex.Mobile.Applications
{
    /// <summary>
    /// The dashboards of other vehicles, under the name of their vehicle, that the user links to
    /// the active vehicle (the same dashboard shown for both) or copies to it (a dashboard of its own)
    /// </summary>
    internal class DashboardListAdapter : BaseAdapter
    {
        private const int DashboardCopyIcon = 2131165276;
        private const int DashboardCloudIcon = 2131165404;

        private readonly Activity _activity;
        private readonly int _rowLayoutId;
        private readonly Vehicle _activeVehicle;
        private readonly List<object> _rows = new List<object>();
        private readonly HashSet<PanelState> _copied = new HashSet<PanelState>();

        internal DashboardListAdapter(Activity activity, int rowLayoutId, Dictionary<Vehicle, List<VehicleSummary>> dashboards, Vehicle activeVehicle)
        {
            _activity = activity;
            _rowLayoutId = rowLayoutId;
            _activeVehicle = activeVehicle;
            DashboardPreferences = new Dictionary<Vehicle, List<PanelState>>();

            if (activeVehicle == null)
            {
                return;
            }

            foreach (KeyValuePair<Vehicle, List<VehicleSummary>> vehicleDashboards in dashboards.OrderBy(pair => VehicleFormatter.GetDisplayName(pair.Key)))
            {
                List<PanelState> states = vehicleDashboards.Value.Select(dashboard => new PanelState(dashboard, activeVehicle)).ToList();
                DashboardPreferences.Add(vehicleDashboards.Key, states);
                _rows.Add(VehicleFormatter.GetDisplayName(vehicleDashboards.Key));
                _rows.AddRange(states);
            }
        }

        /// <summary>
        /// The state chosen for each dashboard, by the vehicle it comes from
        /// </summary>
        internal Dictionary<Vehicle, List<PanelState>> DashboardPreferences { get; private set; }

        public override int Count
        {
            get { return _rows.Count; }
        }

        public override int ViewTypeCount
        {
            get { return 2; }
        }

        public override int GetItemViewType(int position)
        {
            return _rows[position] is string ? 0 : 1;
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return new JavaObjectWrapper<object>(_rows[position]);
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            try
            {
                if (_rows[position] is string vehicleName)
                {
                    ListSectionHeaderHolder header = convertView?.Tag as ListSectionHeaderHolder;
                    if (header == null)
                    {
                        convertView = LayoutInflater.From(_activity).Inflate(Resource.Layout.DashboardSelectorHeaderRow, null);
                        header = new ListSectionHeaderHolder { SectionHeaderHolderTextView = convertView.FindViewById<TextView>(Resource.Id.DashboardSelectorHeader_VehicleNameText) };
                        convertView.Tag = header;
                    }
                    header.SectionHeaderHolderTextView.Text = vehicleName;
                    return convertView;
                }

                ListItemHolder holder = convertView?.Tag as ListItemHolder;
                if (holder == null)
                {
                    convertView = LayoutInflater.From(_activity).Inflate(_rowLayoutId, null);
                    holder = CreateListItem(convertView);
                    convertView.Tag = holder;
                }
                UpdateListRow(holder, (PanelState)_rows[position]);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
            return convertView;
        }

        private ListItemHolder CreateListItem(View view)
        {
            var holder = new ListItemHolder
            {
                DashboardLayout = view.FindViewById<LinearLayout>(Resource.Id.Dashboard_Layout),
                StatusLayout = view.FindViewById<LinearLayout>(Resource.Id.DashboardSelectorRow_CopiedOrLinkedParentLayout),
                StatusImageView = view.FindViewById<ImageView>(Resource.Id.DashboardSelectorRow_CopiedOrLinkedImageView),
                StatusTextView = view.FindViewById<TextView>(Resource.Id.DashboardSelectorRow_StatusTextView),
                CopyButton = view.FindViewById<Button>(Resource.Id.DashboardSelectorRow_CopyButton),
                LinkButton = view.FindViewById<Button>(Resource.Id.DashboardSelectorRow_LinkButton),
            };
            holder.CopyButton.Text = Strings.CopyText;
            holder.LinkButton.Text = Strings.LinkText;
            holder.CopyButton.Tag = holder;
            holder.LinkButton.Tag = holder;
            holder.CopyButton.Click += OnCopyClick;
            holder.LinkButton.Click += OnLinkClick;
            return holder;
        }

        private void UpdateListRow(ListItemHolder holder, PanelState state)
        {
            if (!ReferenceEquals(holder.State, state))
            {
                holder.State = state;
                holder.DashboardPage?.Clear();
                holder.DashboardPage = null;
                holder.DashboardLayout.RemoveAllViews();
                if (state.Catalog.IsAvailable())
                {
                    holder.DashboardPage = new DashboardPanel(AppCore.ItemBinder.GetDashboardPath(state.Catalog.GetFileName()), true);
                    holder.DashboardPage.LoadItems(_activity);
                    holder.DashboardPage.Initialize(_activity, holder.DashboardLayout, null, null);
                }
            }

            bool linked = state.SelectedState == ItemStatus.Visible;
            bool copied = _copied.Contains(state);
            holder.StatusLayout.Visibility = linked || copied ? ViewStates.Visible : ViewStates.Gone;
            holder.StatusTextView.Text = linked ? Strings.LinkedText : (copied ? Strings.CopiedText : string.Empty);
            holder.StatusImageView.SetImageDrawable(ResourcesCompat.GetDrawable(_activity.Resources, linked ? DashboardCloudIcon : DashboardCopyIcon, null));
            holder.CopyButton.Enabled = state.Catalog.IsAvailable() && !copied;
            holder.LinkButton.Enabled = state.Catalog.IsAvailable();
            holder.LinkButton.Text = linked ? Strings.UnlinkText : Strings.LinkText;
        }

        private void OnLinkClick(object sender, EventArgs e)
        {
            try
            {
                PanelState state = ((sender as View)?.Tag as ListItemHolder)?.State;
                if (state != null)
                {
                    state.SelectedState = state.SelectedState == ItemStatus.Visible ? ItemStatus.Hidden : ItemStatus.Visible;
                    NotifyDataSetChanged();
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        private void OnCopyClick(object sender, EventArgs e)
        {
            try
            {
                PanelState state = ((sender as View)?.Tag as ListItemHolder)?.State;
                if (state != null && _copied.Add(state))
                {
                    string fileName = state.Catalog.GetFileName();
                    ThreadHelper.RunInBackground(() => AppCore.ItemBinder.CopyDashboard(fileName, _activeVehicle));
                    NotifyDataSetChanged();
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Views of the header row of a vehicle's dashboards
        /// </summary>
        internal class ListSectionHeaderHolder : Java.Lang.Object
        {
            public TextView SectionHeaderHolderTextView { get; set; }
        }

        private class ListItemHolder : Java.Lang.Object
        {
            public PanelState State { get; set; }
            public DashboardPanel DashboardPage { get; set; }
            public LinearLayout DashboardLayout { get; set; }
            public LinearLayout StatusLayout { get; set; }
            public ImageView StatusImageView { get; set; }
            public TextView StatusTextView { get; set; }
            public Button CopyButton { get; set; }
            public Button LinkButton { get; set; }
        }
    }
}
