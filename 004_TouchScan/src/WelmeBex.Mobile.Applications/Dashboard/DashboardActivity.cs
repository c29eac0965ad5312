/*
 * Shows a full-screen, swipeable set of dashboard pages and lets the user add, style, configure
 * and remove the gauges on them. Each page is a DashboardPanel read live from AppCore.ItemBinder
 * and built on demand by the nested pager adapter. OnStart subscribes to app-wide sensor,
 * dashboard and logged-item events and restores the last shown page; OnStop undoes each
 * subscription, saves that page's file name and disposes the dashboards, so the two must stay
 * paired. OnResume starts a background loop that redraws ready gauges on the UI thread until
 * OnPause sets refreshStopped. Long-clicking a gauge opens an edit menu whose choices lead to
 * designer activities (answered through pendingItem and OnActivityResult), template pickers or
 * GaugeEditDialog, and the current page's required PIDs and sensors are re-announced after page or
 * item changes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.Content.Resources;
using AndroidX.ViewPager.Widget;
using WelmeBex.Mobile.Applications.Adapters;
using WelmeBex.Mobile.Applications.Gauges.Designer;
using Dashboards;
using Widgets;
using Adapters;
using App.Items;
using GaugeDesigner;
using App.Localization;
using App.Devices;
using App.Helpers;
using NetworkSelection;
using App.Gauges;
using ApplicationModel;
using ConfigurationModel;
using ItemModels;
using LoggableItemModel;
using Sensors;
using Services;
using Summaries;
using Strings = WelmeBex.Resources.General.Strings;
using DashboardStrings = WelmeBex.Resources.Dashboard.Strings;

namespace WelmeBex.Mobile.Applications.Dashboard
{
    /// <summary>
    /// The activity is its own page-list fragment, sensor reader, long-click listener, page-change
    /// listener and edit-mode listener. Every page's gauges report long clicks and edit-mode
    /// changes back here, and the pager reports page selection here.
    /// </summary>
    [Activity(Label = "Dashboard")]
    public class DashboardActivity : CommonActivity, IPageListFragment, ISensorReader, View.IOnLongClickListener, ViewPager.IOnPageChangeListener, IEditModeListener
    {
        /// <summary>
        /// Request codes tell OnActivityResult which designer activity answered.
        /// OnEditDashboardItem passes them to StartActivityForResult, so the six values must stay
        /// distinct.
        /// </summary>
        private const int DigitalGaugeRequestCode = 1;
        private const int RadialGaugeRequestCode = 2;
        private const int CompassGaugeRequestCode = 3;
        private const int GraphGaugeRequestCode = 4;
        private const int PushButtonRequestCode = 5;
        private const int ArcGaugeRequestCode = 6;

        /// <summary>
        /// Keeps labels and actions in two parallel lists, so label i shown in a list dialog runs
        /// action i. AddOption is the only writer, which keeps both lists the same length.
        /// </summary>
        private class SelectionOptions
        {
            internal string[] Labels
            {
                get
                {
                    // A new array is built on every read, so callers cannot change the stored
                    // labels.
                    return labels.ToArray();
                }
            }

            private List<string> labels = new List<string>();

            private List<Action> actions = new List<Action>();

            internal void AddOption(string label, Action action)
            {
                labels.Add(label);
                actions.Add(action);
            }

            internal void InvokeOption(int index)
            {
                // An index outside the list, such as a negative Which from a dialog button, is
                // ignored. A null action is skipped as well.
                if((index >= 0) && (index < actions.Count))
                {
                    actions[index]?.Invoke();
                }
            }
        }

        /// <summary>
        /// Builds one page view per dashboard when the pager asks for it. Both Count and every
        /// lookup go to AppCore.ItemBinder at call time, and the activity installs a new adapter
        /// (RebuildPager, OnStart) instead of notifying this one of changes.
        /// </summary>
        private class DashboardPagerAdapter : PagerAdapter
        {
            private Activity activity;

            private View.IOnLongClickListener longClickListener;

            private IEditModeListener editModeListener;

            public DashboardPagerAdapter(Activity context, View.IOnLongClickListener longClickListener, IEditModeListener editModeListener)
            {
                activity = context;
                this.longClickListener = longClickListener;
                this.editModeListener = editModeListener;
            }

            /// <summary>
            /// A null dashboards collection counts as zero pages.
            /// </summary>
            public override int Count
            {
                get
                {
                    ReadOnlyCollection<DashboardPanel> dashboardPages = AppCore.ItemBinder.Dashboards;
                    return dashboardPages == null ? 0 : dashboardPages.Count;
                }
            }

            public override bool IsViewFromObject(View p0, Java.Lang.Object p1)
            {
                // InstantiateItem returns the page view itself as the key object, so reference
                // identity is enough to match a view to its key.
                return p0 == p1;
            }

            /// <summary>
            /// Inflates the page layout, binds the dashboard at this position to it, loads its
            /// gauges, and adds the view to the pager. On an exception the error is logged and the
            /// returned view may be null or missing from the pager.
            /// </summary>
            public override Java.Lang.Object InstantiateItem(ViewGroup collection, int position)
            {
                View newView = null;

                try
                {
                    newView = (activity.GetSystemService(StringTable.DecodeText013()) as LayoutInflater).Inflate(2131427363, null);

                    ReadOnlyCollection<DashboardPanel> dashboardPages = AppCore.ItemBinder.Dashboards;
                    // If no dashboard is found for the position, an empty page view is still added
                    // to the pager.
                    DashboardPanel dashboard = AppCore.ItemBinder.GetDashboardAt(dashboardPages, position);
                    if(dashboard != null)
                    {
                        // Initialize hands the page its view, the long-click listener and the
                        // edit-mode listener before LoadItems fills it with gauges.
                        dashboard.Initialize(activity, newView, longClickListener, editModeListener);

                        dashboard.LoadItems(activity);
                    }

                    (collection as ViewPager).AddView(newView);
                }
                catch(Exception ex)
                {
                    AppCore.ErrorReporter.LogException(ex);
                }

                return newView;
            }

            /// <summary>
            /// Reverse of InstantiateItem: clears the dashboard at the position, then removes the
            /// page view from the pager. Errors are logged and not rethrown.
            /// </summary>
            public override void DestroyItem(ViewGroup collection, int position, Java.Lang.Object p2)
            {
                try
                {
                    var view = (View)p2;

                    ReadOnlyCollection<DashboardPanel> dashboardPages = AppCore.ItemBinder.Dashboards;
                    DashboardPanel dashboard = AppCore.ItemBinder.GetDashboardAt(dashboardPages, position);
                    if(dashboard != null)
                    {
                        dashboard.Clear();
                    }

                    (collection as ViewPager).RemoveView(view);
                }
                catch(Exception ex)
                {
                    AppCore.ErrorReporter.LogException(ex);
                }
            }
        }

        /// <summary>
        /// Edits one gauge's configuration in a dialog. Push buttons get an action picker; every
        /// other type gets a form with name, type, location and type-specific fields. The dialog
        /// also acts as the SelectionContext for LoggableItemSelectionActivity: choosing a new
        /// location calls SetSelected, which refreshes the name, range and location fields. Nothing
        /// is written to the gauge until OK is pressed.
        /// </summary>
        private class GaugeEditDialog : SelectionContext
        {
            private PanelBase dashboardItem;

            /// <summary>
            /// Starts as the gauge's current Source and holds the pending choice until OK copies it
            /// back to dashboardItem.Source.
            /// </summary>
            private LoggableItem selectedItem;

            private Activity activity;

            private AlertDialog.Builder builder;

            private TextView nameTextView;

            private TextView firstValueTextView;

            private TextView secondValueTextView;

            private Spinner typeSpinner;

            private EnumArrayAdapter<ChartDirection> typeAdapter;

            private LinearLayout locationLayout;

            private TextView locationTextView;

            private ImageView locationIcon;

            private CheckBox checkBox;

            private EditText editText;

            /// <summary>
            /// Callbacks run after the OK and Cancel handlers; the activity sets only the positive
            /// one.
            /// </summary>
            public Action PositiveButtonClickedAction { get; set; }

            public Action NegativeButtonClickedAction { get; set; }

            /// <summary>
            /// The dialog content is chosen from PanelType: push buttons get their own form, and
            /// all other types share the general form.
            /// </summary>
            public GaugeEditDialog(PanelBase dashboardItem, Activity activity)
            {
                this.dashboardItem = dashboardItem;
                selectedItem = dashboardItem.Source;
                this.activity = activity;
                if(dashboardItem.PanelType == GaugeType.PushButton)
                {
                    BuildPushButtonDialog();
                }
                else
                {
                    BuildGaugeDialog();
                }
            }

            /// <summary>
            /// Shows a spinner of all ButtonAction values with the current action preselected. OK
            /// stores the chosen action, reactivates the gauge with HandleActivation(true), runs
            /// the positive callback and closes the dialog.
            /// </summary>
            private void BuildPushButtonDialog()
            {
                ActionItem gaugeConfiguration = (ActionItem)dashboardItem.Data;

                builder = new AlertDialog.Builder(activity);

                View dialogContent = (activity.GetSystemService(StringTable.DecodeText013()) as LayoutInflater).Inflate(2131427534, null);
                Spinner actionSpinner = dialogContent.FindViewById<Spinner>(2131231021);

                // Spinner positions follow the order of Enum.GetValues, so
                // GetItem(SelectedItemPosition) maps back to the same enum value.
                List<ButtonAction> actions = Enum.GetValues(typeof(ButtonAction)).Cast<ButtonAction>().ToList();
                EnumArrayAdapter<ButtonAction> actionAdapter = new EnumArrayAdapter<ButtonAction>(activity, Android.Resource.Layout.SimpleSpinnerItem, actions);
                actionSpinner.Adapter = actionAdapter;
                actionSpinner.SetSelection(actionAdapter.GetItemIndex(gaugeConfiguration.Action));

                builder.SetView(dialogContent);
                builder.SetPositiveButton(Strings.OKText, (sender, e) =>
                {
                    try
                    {
                        gaugeConfiguration.Action = actionAdapter.GetItem(actionSpinner.SelectedItemPosition);
                        dashboardItem.HandleActivation(true);
                        PositiveButtonClickedAction?.Invoke();
                        AlertDialog dialog = (AlertDialog)sender;
                        dialog.Dismiss();
                        dialog.Dispose();
                    }
                    catch(Exception ex)
                    {
                        AppCore.ErrorReporter.LogException(ex);
                    }
                });
                builder.SetNegativeButton(Strings.CancelText, (sender, e) =>
                {
                    try
                    {
                        AlertDialog dialog = (AlertDialog)sender;
                        dialog.Dismiss();
                        dialog.Dispose();
                        // Cancel closes the dialog before running the negative callback, and
                        // gaugeConfiguration is left untouched.
                        NegativeButtonClickedAction?.Invoke();
                    }
                    catch(Exception ex)
                    {
                        AppCore.ErrorReporter.LogException(ex);
                    }
                });
            }

            /// <summary>
            /// Data is tested against three configuration types, and the if/else chains below act
            /// on the first match in the order radialGaugeConfiguration, graphGaugeConfiguration,
            /// arcGaugeConfiguration. When none match, only the name, type and location rows stay
            /// visible.
            /// </summary>
            private void BuildGaugeDialog()
            {
                StyleDefinition gaugeConfiguration = dashboardItem.Data;
                var radialGaugeConfiguration = gaugeConfiguration as RangeStyleDefinition;
                var graphGaugeConfiguration = gaugeConfiguration as MeterStyleDefinition;
                var arcGaugeConfiguration = gaugeConfiguration as ChartSeries;

                builder = new AlertDialog.Builder(activity);

                View dialogContent = (activity.GetSystemService(StringTable.DecodeText013()) as LayoutInflater).Inflate(2131427400, null);
                nameTextView = dialogContent.FindViewById<TextView>(2131231116);
                nameTextView.SetText(gaugeConfiguration.Label, TextView.BufferType.Normal);
                firstValueTextView = dialogContent.FindViewById<TextView>(2131231108);
                secondValueTextView = dialogContent.FindViewById<TextView>(2131231106);
                checkBox = dialogContent.FindViewById<CheckBox>(2131231098);
                editText = dialogContent.FindViewById<EditText>(2131231114);
                typeSpinner = dialogContent.FindViewById<Spinner>(2131231112);
                // The type spinner lists every ChartDirection value. Its selection is saved as
                // TextModeValue on OK, and HandleLogPidResponse casts it to int and uses it as the
                // number of decimals when rounding.
                typeAdapter = new EnumArrayAdapter<ChartDirection>(activity, Android.Resource.Layout.SimpleSpinnerItem, new List<ChartDirection>(Enum.GetValues(typeof(ChartDirection)).Cast<ChartDirection>()));
                typeSpinner.Adapter = typeAdapter;
                typeSpinner.SetSelection(typeAdapter.GetItemIndex(gaugeConfiguration.TextModeValue));
                locationLayout = dialogContent.FindViewById<LinearLayout>(2131231103);
                locationLayout.Click += OnLocationLayoutClick;
                locationTextView = dialogContent.FindViewById<TextView>(2131231104);
                locationIcon = dialogContent.FindViewById<ImageView>(2131231102);
                locationTextView.Text = dashboardItem.Source.GetDisplayName();
                // The location row is coloured by whether the currently selected item has data.
                ConfigureColors(LoggableItemHelper.HasData(selectedItem));
                Spinner multiplierSpinner = dialogContent.FindViewById<Spinner>(2131231110);
                // Both adapters stay null in branches that don't use them. The OK handler reads
                // each adapter only inside the branch that created it.
                EnumArrayAdapter<ChartScaleKind> multiplierAdapter = null;
                Spinner graphTypeSpinner = dialogContent.FindViewById<Spinner>(2131231100);
                EnumArrayAdapter<GraphType> graphTypeAdapter = null;

                if(radialGaugeConfiguration != null)
                {
                    firstValueTextView.SetText(radialGaugeConfiguration.Caption.ToString(), TextView.BufferType.Normal);
                    secondValueTextView.SetText(radialGaugeConfiguration.TextModeValue.ToString(), TextView.BufferType.Normal);
                    // The multiplier offers only Unity and Thousand, in that order.
                    multiplierAdapter = new EnumArrayAdapter<ChartScaleKind>(activity, Android.Resource.Layout.SimpleSpinnerItem, new List<ChartScaleKind>(new ChartScaleKind[] { ChartScaleKind.Unity, ChartScaleKind.Thousand }));
                    multiplierSpinner.Adapter = multiplierAdapter;
                    multiplierSpinner.SetSelection(multiplierAdapter.GetItemIndex(radialGaugeConfiguration.Label));
                }
                else if(graphGaugeConfiguration != null)
                {
                    firstValueTextView.SetText(graphGaugeConfiguration.CurrentText.ToString(), TextView.BufferType.Normal);
                    secondValueTextView.SetText(graphGaugeConfiguration.NeedleWidth.ToString(), TextView.BufferType.Normal);
                    graphTypeAdapter = new EnumArrayAdapter<GraphType>(activity, Android.Resource.Layout.SimpleSpinnerItem, Enum.GetValues(typeof(GraphType)).Cast<GraphType>().ToList());
                    graphTypeSpinner.Adapter = graphTypeAdapter;
                    graphTypeSpinner.SetSelection(graphTypeAdapter.GetItemIndex(graphGaugeConfiguration.Shape));

                    // Graph configurations hide the multiplier spinner and its label but keep the
                    // two value fields.
                    dialogContent.FindViewById<TextView>(2131231109).Visibility = ViewStates.Gone;
                    multiplierSpinner.Visibility = ViewStates.Gone;
                }
                else if(arcGaugeConfiguration != null)
                {
                    firstValueTextView.SetText(arcGaugeConfiguration.Caption.ToString(), TextView.BufferType.Normal);
                    secondValueTextView.SetText(arcGaugeConfiguration.TextModeValue.ToString(), TextView.BufferType.Normal);
                    multiplierAdapter = new EnumArrayAdapter<ChartScaleKind>(activity, Android.Resource.Layout.SimpleSpinnerItem, new List<ChartScaleKind>(new ChartScaleKind[] { ChartScaleKind.Unity, ChartScaleKind.Thousand }));
                    multiplierSpinner.Adapter = multiplierAdapter;
                    multiplierSpinner.SetSelection(multiplierAdapter.GetItemIndex(arcGaugeConfiguration.Label));
                }
                else
                {
                    // For any other configuration type, the value fields, the multiplier spinner
                    // and their labels are hidden.
                    firstValueTextView.Visibility = ViewStates.Gone;
                    secondValueTextView.Visibility = ViewStates.Gone;
                    multiplierSpinner.Visibility = ViewStates.Gone;
                    dialogContent.FindViewById<TextView>(2131231115).Visibility = ViewStates.Gone;
                    dialogContent.FindViewById<TextView>(2131231107).Visibility = ViewStates.Gone;
                    dialogContent.FindViewById<TextView>(2131231105).Visibility = ViewStates.Gone;
                    dialogContent.FindViewById<TextView>(2131231109).Visibility = ViewStates.Gone;
                }

                // The checkbox, the history field, the graph-type spinner and their labels are
                // shown only for graphGaugeConfiguration.
                if(graphGaugeConfiguration == null)
                {
                    checkBox.Visibility = ViewStates.Gone;
                    editText.Visibility = ViewStates.Gone;
                    dialogContent.FindViewById<TextView>(2131231113).Visibility = ViewStates.Gone;
                    dialogContent.FindViewById<TextView>(2131231099).Visibility = ViewStates.Gone;
                    graphTypeSpinner.Visibility = ViewStates.Gone;
                }
                else
                {
                    checkBox.Checked = graphGaugeConfiguration.TextModeValue;
                    // The edit field shows Caption; OK parses it back as an int.
                    editText.Text = graphGaugeConfiguration.Caption.ToString();
                }

                builder.SetView(dialogContent);
                builder.SetPositiveButton(Strings.OKText, (sender, e) =>
                {
                    try
                    {
                        // Name, type and source are saved for every configuration type. Source is
                        // replaced by selectedItem even when the user picked nothing new.
                        gaugeConfiguration.Label = nameTextView.Text;
                        gaugeConfiguration.TextModeValue = typeAdapter.GetItem(typeSpinner.SelectedItemPosition);
                        dashboardItem.Source = selectedItem;

                        double value;
                        if(radialGaugeConfiguration != null)
                        {
                            // TryParse uses the current culture. Text that fails to parse leaves
                            // the old value: "abc" or an empty field keeps the previous Caption.
                            if(double.TryParse(firstValueTextView.Text, out value))
                            {
                                radialGaugeConfiguration.Caption = value;
                            }

                            if(double.TryParse(secondValueTextView.Text, out value))
                            {
                                radialGaugeConfiguration.TextModeValue = value;
                            }

                            radialGaugeConfiguration.Label = multiplierAdapter.GetItem(multiplierSpinner.SelectedItemPosition);
                        }
                        else if(graphGaugeConfiguration != null)
                        {
                            if(double.TryParse(firstValueTextView.Text, out value))
                            {
                                graphGaugeConfiguration.CurrentText = value;
                            }

                            if(double.TryParse(secondValueTextView.Text, out value))
                            {
                                graphGaugeConfiguration.NeedleWidth = value;
                            }

                            graphGaugeConfiguration.TextModeValue = checkBox.Checked;

                            int maxHistory;
                            // Only whole numbers are accepted here. "12.5" fails int.TryParse, so
                            // Caption keeps its old value.
                            if(int.TryParse(editText.Text, out maxHistory))
                            {
                                graphGaugeConfiguration.Caption = maxHistory;
                            }

                            graphGaugeConfiguration.Shape = graphTypeAdapter.GetItem(graphTypeSpinner.SelectedItemPosition);
                        }
                        else if(arcGaugeConfiguration != null)
                        {
                            if(double.TryParse(firstValueTextView.Text, out value))
                            {
                                arcGaugeConfiguration.Caption = value;
                            }

                            if(double.TryParse(secondValueTextView.Text, out value))
                            {
                                arcGaugeConfiguration.TextModeValue = value;
                            }

                            arcGaugeConfiguration.Label = multiplierAdapter.GetItem(multiplierSpinner.SelectedItemPosition);
                        }

                        // HandleActivation(true) runs once, after every field has been written,
                        // and is followed by the positive callback.
                        dashboardItem.HandleActivation(true);
                        PositiveButtonClickedAction?.Invoke();
                        AlertDialog dialog = (AlertDialog)sender;
                        dialog.Dismiss();
                        dialog.Dispose();
                    }
                    catch(Exception ex)
                    {
                        // If anything above throws, the error is logged and the positive callback
                        // and explicit Dismiss are skipped for that click.
                        AppCore.ErrorReporter.LogException(ex);
                    }
                });
                builder.SetNegativeButton(Strings.CancelText, (sender, e) =>
                {
                    try
                    {
                        AlertDialog dialog = (AlertDialog)sender;
                        dialog.Dismiss();
                        dialog.Dispose();
                        NegativeButtonClickedAction?.Invoke();
                    }
                    catch(Exception ex)
                    {
                        AppCore.ErrorReporter.LogException(ex);
                    }
                });
            }

            /// <summary>
            /// isConfigured chooses one of two icon and text-colour pairs for the location row.
            /// </summary>
            private void ConfigureColors(bool isConfigured)
            {
                if(isConfigured)
                {
                    locationIcon.SetImageResource(2131165333);
                    locationTextView.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(activity, 2131034488)));
                }
                else
                {
                    locationIcon.SetImageResource(2131165332);
                    locationTextView.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(activity, 2131034310)));
                }
            }

            /// <summary>
            /// Runs after a new item is chosen. The name comes from GetSourceText, and the first
            /// and second value fields get the minimum and maximum of the item's viewport, rounded
            /// to the type spinner's integer value. For example, if that value is 1 and the
            /// viewport is 0 to 255.437, the fields show 0 and 255.4.
            /// </summary>
            private void HandleLogPidResponse(LoggableItem item)
            {
                nameTextView.Text = dashboardItem.GetSourceText(item);
                ValueRange range = ViewportHelper.ComputeViewport(item);
                int numDecimals = (int)typeAdapter.GetItem(typeSpinner.SelectedItemPosition);
                firstValueTextView.Text = Math.Round(range.Minimum, numDecimals).ToString();
                secondValueTextView.Text = Math.Round(range.Maximum, numDecimals).ToString();
                locationTextView.Text = item.GetDisplayName();
                ConfigureColors(true);
            }

            /// <summary>
            /// Each call creates and shows a new AlertDialog from the same builder.
            /// </summary>
            public AlertDialog Show()
            {
                return builder.Show();
            }

            /// <summary>
            /// Only a different item refreshes the fields, so picking the same item again keeps
            /// text the user has already edited.
            /// </summary>
            public void SetSelected(LoggableItem item)
            {
                if(!selectedItem.IsSameItem(item))
                {
                    selectedItem = item;
                    HandleLogPidResponse(item);
                }
            }

            public bool IsSelected(LoggableItem item)
            {
                return selectedItem.IsSameItem(item);
            }

            /// <summary>
            /// Removal and reset notifications from the selection activity need no action in this
            /// dialog.
            /// </summary>
            public void OnItemRemoved(LoggableItem item)
            {
            }

            public void OnReset()
            {
            }

            /// <summary>
            /// Opens LoggableItemSelectionActivity with request type 2 and the dashboard-configured
            /// flag. The dialog itself is handed over through the static GraphConfigurationObject,
            /// not the intent, and the selection activity reaches it there to call SetSelected.
            /// </summary>
            private void OnLocationLayoutClick(object sender, EventArgs e)
            {
                try
                {
                    Intent intent = new Intent(activity, typeof(LoggableItemSelectionActivity));
                    Bundle extras = new Bundle();
                    extras.PutInt(LoggableItemSelectionActivity.PARAM_REQUEST_TYPE, 2);
                    extras.PutBoolean(LoggableItemSelectionActivity.PARAM_DASHBOARD_IS_BEING_CONFIGURED, true);
                    intent.PutExtra(LoggableItemSelectionActivity.INTENT_PARAM, extras);
                    LoggableItemSelectionActivity.GraphConfigurationObject = this;
                    activity.StartActivity(intent);
                }
                catch(Exception ex)
                {
                    AppCore.ErrorReporter.LogException(ex);
                }
            }
        }

        /// <summary>
        /// The gauge whose designer activity is open. OnEditDashboardItem sets it just before
        /// StartActivityForResult, and OnActivityResult clears it.
        /// </summary>
        private PanelBase pendingItem;
        /// <summary>
        /// Mirror state saved in OnStop so OnStart can apply it again.
        /// </summary>
        private bool wasFlipped;
        private RelativeLayout panelLayout;
        private PagingViewPager pager;
        /// <summary>
        /// The refresh loop polls refreshStopped. OnResume sets it to false before starting a new
        /// thread, and OnPause sets it to true.
        /// </summary>
        private Thread refreshThread = null;
        private bool refreshStopped = false;
        /// <summary>
        /// Number of edit dialogs currently open. It is raised after each Show and lowered in
        /// HandlePhoneItemPickerDialogOpened on dismiss. While it is above zero the refresh loop
        /// waits three times as long.
        /// </summary>
        private int openDialogCount = 0;
        private DialogManager dataRouter;
        private ImageButton menuButton;
        /// <summary>
        /// Records which menu layout was last inflated, so OnResume can tell when the preference
        /// has changed and rebuild the menu.
        /// </summary>
        private bool simpleManagementMode;
        /// <summary>
        /// The page selected before the current one, so OnPageSelected can RefreshAll it when the
        /// user leaves it.
        /// </summary>
        private DashboardPanel lastPage;

        /// <summary>
        /// Gauges of the current page, or null when there is no page.
        /// </summary>
        public ItemKey[] RequiredPids
        {
            get
            {
                DashboardPanel currentPage = CurrentPage;
                return currentPage == null ? null : currentPage.Gauges;
            }
        }

        /// <summary>
        /// Raised together with RequiredSensorsChanged by RaiseRequiredDataChanged, which
        /// RequiredDatasChangedHandler runs on a background thread.
        /// </summary>
        public event EventHandler RequiredPIDsChanged;

        protected void RaiseRequiredPIDsChanged(EventArgs e)
        {
            RequiredPIDsChanged?.Invoke(this, e);
        }

        public ItemRecord[] RequiredSensors
        {
            get
            {
                DashboardPanel currentPage = CurrentPage;
                return currentPage == null ? null : currentPage.Sensors;
            }
        }

        public event EventHandler RequiredSensorsChanged;

        protected void RaiseRequiredSensorsChanged(EventArgs e)
        {
            RequiredSensorsChanged?.Invoke(this, e);
        }

        #region Activity method overrides

        /// <summary>
        /// Builds the layout in code: a full-screen, keep-screen-on window, a black pager filling
        /// panelLayout, and a bottom menu button only when ActivityMenuHandler allows access to
        /// settings.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Android requires window features to be requested before SetContentView.
            RequestWindowFeature(WindowFeatures.NoTitle);
            Window.AddFlags(WindowManagerFlags.Fullscreen | WindowManagerFlags.KeepScreenOn);

            dataRouter = new DialogManager(this);

            SetContentView(2131427365);
            panelLayout = FindViewById<RelativeLayout>(2131230741);
            pager = new PagingViewPager(this);
            pager.AddOnPageChangeListener(this);
            // The activity is passed as both the long-click listener and the edit-mode listener
            // for every page.
            pager.Adapter = new DashboardPagerAdapter(this, this, this);
            pager.SetBackgroundColor(Color.Black);
            RelativeLayout.LayoutParams lps = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            lps.AddRule(LayoutRules.CenterInParent);
            pager.LayoutParameters = lps;

            // Because the pager and the menu button are children of panelLayout, flipping
            // panelLayout's ScaleX mirrors both.
            panelLayout.AddView(pager, lps);
            if(ActivityMenuHandler.CanAccessSettings(this))
            {
                menuButton = new ImageButton(this);
                menuButton.SetImageDrawable(ResourcesCompat.GetDrawable(Resources, 2131165344, null));
                menuButton.SetBackgroundColor(Color.Transparent);
                menuButton.Click += HandleClickMenu;
                lps = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                lps.AddRule(LayoutRules.AlignParentBottom);
                panelLayout.AddView(menuButton, lps);
            }
        }

        /// <summary>
        /// Subscribes to app-wide events (undone in OnStop) and recreates the adapter that OnStop
        /// dropped. It restores the page named by LastDashboardKey, or falls back to the first
        /// page, applies the smoothing preference and re-announces data needs. With no pages it
        /// offers defaults, then reapplies the saved flip.
        /// </summary>
        protected override void OnStart()
        {
            try
            {
                AppCore.ApplicationContext.RegisterPageListFragment(this);
                AppCore.ApplicationContext.AddSensorValueChangedHandler(OnLoggableItemChanged);
                AppCore.ItemBinder.DashboardsChanged += OnPageChangeRequested;
                AppCore.ConnectionService.AddLoggedItemsChangedHandler(OnLoggedItemsChanged);
                AppCore.ErrorReporter.Attach(dataRouter);

                // OnStop sets Adapter to null, so a restart needs a new adapter here. On the first
                // start the adapter set in OnCreate is kept.
                if(pager.Adapter == null)
                {
                    pager.Adapter = new DashboardPagerAdapter(this, this, this);
                }

                ReadOnlyCollection<DashboardPanel> pages = AppCore.ItemBinder.Dashboards;
                if(pages != null)
                {
                    DashboardPanel page = AppCore.ItemBinder.FindDashboardByFileName(pages, AppCore.Preferences.ConnectionPreferences.LastDashboardKey);
                    if(page != null)
                    {
                        int index = AppCore.ItemBinder.IndexOfDashboard(pages, page);
                        pager.SetCurrentItem(index, false);
                        // The smoothing preference is applied through the page's Style property
                        // whenever a page becomes current.
                        page.Style = AppCore.Preferences.ConnectionPreferences.DashboardGaugeSmoothing;
                        RequiredDatasChangedHandler();
                    }
                    else if(pages.Count > 0)
                    {
                        page = AppCore.ItemBinder.GetDashboardAt(pages, 0);
                        if(page != null)
                        {
                            page.Style = AppCore.Preferences.ConnectionPreferences.DashboardGaugeSmoothing;
                            RequiredDatasChangedHandler();
                        }
                    }

                    // Prompts to load default dashboards only when the list is empty.
                    HandlePagesWereAdded(pages);
                }

                AppCore.SettingsService.RegisterForegroundApplication(this);

                // FlipHorizontal toggles the sign of ScaleX, so it runs only when the layout was
                // flipped at OnStop and is not flipped now. Calling it on an already flipped
                // layout would unflip it.
                if(wasFlipped && !IsFlipped)
                {
                    FlipHorizontal();
                }

                TroubleCodeReporter.StartSync(TroubleCodeReporter.ReportLabels.ShareLabels.ShareTitle);
            }
            catch(Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
            finally
            {
                // base.OnStart runs in finally, so it happens even after a logged exception.
                base.OnStart();
            }
        }

        /// <summary>
        /// A change in logged items only rebuilds the options menu.
        /// </summary>
        private void OnLoggedItemsChanged(object sender, LoggedItemsChangedEventArgs e)
        {
            try
            {
                InvalidateOptionsMenu();
            }
            catch(Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Unsubscribes everything OnStart subscribed. It saves the current page's FileName as
        /// LastDashboardKey before DisposeDashboards, because CurrentPage reads the live dashboards
        /// collection.
        /// </summary>
        protected override void OnStop()
        {
            try
            {
                AppCore.ItemBinder.DashboardsChanged -= OnPageChangeRequested;
                AppCore.ApplicationContext.RemoveSensorValueChangedHandler(OnLoggableItemChanged);
                AppCore.ConnectionService.RemoveLoggedItemsChangedHandler(OnLoggedItemsChanged);
                AppCore.ApplicationContext.UnregisterPageListFragment(this);
                AppCore.ErrorReporter.Detach(dataRouter);

                DashboardPanel page = CurrentPage;
                if(page != null)
                {
                    AppCore.Preferences.ConnectionPreferences.LastDashboardKey = page.FileName;
                    page.RefreshAll();
                }

                // The adapter is dropped right after the dashboards are disposed, and OnStart
                // creates a new one.
                AppCore.ItemBinder.DisposeDashboards();
                pager.Adapter = null;
                // Remembers the mirror state for the next OnStart.
                wasFlipped = IsFlipped;
            }
            catch(Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
            finally
            {
                base.OnStop();
            }
        }

        /// <summary>
        /// Each resume starts a new background refresh thread. IsBackground means the thread does
        /// not keep the process alive.
        /// </summary>
        protected override void OnResume()
        {
            try
            {
                base.OnResume();

                SensorListener.Instance.AddSensorReader(this);
                // The flag is reset before Start; otherwise a flag left true by OnPause would end
                // the new loop at once.
                refreshStopped = false;
                refreshThread = new Thread(new ThreadStart(RefreshDashboardItems));
                refreshThread.IsBackground = true;
                refreshThread.Start();

                AppCore.ApplicationContext.ResumeUpdates();

                bool useSimpleDashboardManagement = AppCore.Preferences.ConnectionPreferences.UseSimpleDashboardManagement;
                // The options menu is rebuilt when the simple-management preference changed while
                // the activity was away.
                if(simpleManagementMode != useSimpleDashboardManagement)
                {
                    InvalidateOptionsMenu();
                    simpleManagementMode = useSimpleDashboardManagement;
                }
            }
            catch(Exception ex)
            {
                AppCore.ErrorReporter.ShowErrorOnActivity(this, ex);
            }
        }

        /// <summary>
        /// Pausing only signals the loop and drops the thread reference; the thread is not joined
        /// and exits at its next flag check. The activity also stops reading sensors.
        /// </summary>
        protected override void OnPause()
        {
            try
            {
                base.OnPause();
                refreshStopped = true;
                refreshThread = null;

                SensorListener.Instance.UnRegisterSensorReader(this);
            }
            catch(Exception ex)
            {
                AppCore.ErrorReporter.ShowErrorOnActivity(this, ex);
            }
        }

        /// <summary>
        /// Disposes the error router. After base.OnDestroy a full garbage collection is requested,
        /// and any failure of it is ignored.
        /// </summary>
        protected override void OnDestroy()
        {
            try
            {
                dataRouter.Dispose();
                dataRouter = null;
            }
            catch(Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
            finally
            {
                base.OnDestroy();
                try
                {
                    GC.Collect();
                }
                catch
                {
                }
            }
        }

        #endregion // Activity method overrides

        /// <summary>
        /// Resolves the pager's current position against the live dashboards collection. Callers
        /// treat a null result as no page.
        /// </summary>
        private DashboardPanel CurrentPage
        {
            get
            {
                ReadOnlyCollection<DashboardPanel> pages = AppCore.ItemBinder.Dashboards;
                return AppCore.ItemBinder.GetDashboardAt(pages, pager.CurrentItem);
            }
        }

        private bool IsFlipped
        {
            get
            {
                // The flip is stored only as a negative ScaleX on panelLayout; there is no
                // separate flag.
                return panelLayout.ScaleX < 0f;
            }
        }

        /// <summary>
        /// Only an empty list prompts the user. The message depends on the simple-management
        /// preference, and Yes goes to HandleYes.
        /// </summary>
        private void HandlePagesWereAdded(IList<DashboardPanel> pages)
        {
            if(pages.Count == 0)
            {
                string text = AppCore.Preferences.ConnectionPreferences.UseSimpleDashboardManagement ? Strings.NoDashboardsLoadDefaultDashboardsText : Strings.NoDashboardsForActiveVehicleLoadDefaultDashboardsText;
                DialogHelper.ShowYesNoDialog(this, text, Strings.LoadDefaultDashboardsText, HandleYes);
            }
        }

        /// <summary>
        /// Runs on the background thread. After a 500 ms start delay, each pass snapshots the ready
        /// gauges of the current page, redraws them on the UI thread and sleeps. The delay is 60
        /// ms, tripled to 180 while a dialog is open, plus the average redraw time once more than
        /// ten timings exist. For example, with a dialog open and a 25 ms average, the loop sleeps
        /// 205 ms.
        /// </summary>
        private void RefreshDashboardItems()
        {
            PerformanceTimer stopwatch = new PerformanceTimer(StringTable.DecodeText052());
            Thread.Sleep(500);
            while(!refreshStopped)
            {
                try
                {
                    DashboardPanel curDashboardPage = CurrentPage;
                    int refreshDelay = 60;
                    if(openDialogCount > 0)
                    {
                        refreshDelay *= 3;
                    }

                    if(curDashboardPage != null)
                    {
                        if(refreshStopped)
                        {
                            break;
                        }

                        PanelBase[] itemsToRefresh;
                        // The snapshot is taken under the page's DashboardItemsSyncLock, and only
                        // gauges whose IsReady is true are kept. The UI-thread redraw then works
                        // on this array, not the live list.
                        lock(curDashboardPage.DashboardItemsSyncLock)
                        {
                            itemsToRefresh = curDashboardPage.DashboardItems
                                    .Where(item => item.IsReady())
                                    .ToArray();
                        }

                        // The measured average is added only after more than ten timed redraw
                        // batches.
                        if(stopwatch.Count > 10)
                        {
                            refreshDelay += (int)stopwatch.AverageMilliseconds;
                        }

                        if(itemsToRefresh.Length > 0)
                        {
                            if(refreshStopped)
                            {
                                break;
                            }

                            // Redraw runs on the UI thread, and the stopwatch times the whole
                            // batch there.
                            ThreadHelper.RunOnUiThreadGuarded(this, delegate
                            {
                                stopwatch.Start();
                                foreach(PanelBase itemToRefresh in itemsToRefresh)
                                {
                                    // The flag is checked before each gauge, so a pause can stop a
                                    // batch partway through.
                                    if(refreshStopped)
                                    {
                                        break;
                                    }

                                    itemToRefresh.Redraw();
                                }
                                stopwatch.Stop();
                            });
                        }

                        if(refreshStopped)
                        {
                            break;
                        }
                    }

                    // The loop sleeps even when there is no current page, so an empty pager is
                    // polled every 60 or 180 ms.
                    Thread.Sleep(refreshDelay);
                }
                catch(Exception ex)
                {
                    AppCore.ErrorReporter.LogException(ex);
                }
            }
        }

        /// <summary>
        /// Asks for confirmation only when a page exists; Yes goes to HandleRemoveDashboard.
        /// </summary>
        private void ConfirmRemoveDashboard()
        {
            if(CurrentPage != null)
            {
                DialogHelper.ShowYesNoDialog(this, DashboardStrings.ConfirmRemoveItemText, DashboardStrings.RemoveDashboardText, HandleRemoveDashboard);
            }
        }

        /// <summary>
        /// Runs in the background. With simple management it loads default dashboards for the
        /// vehicles from DashboardRepository; otherwise it calls RemoveDashboard with the active
        /// vehicle. The pager is not touched here; pages are rebuilt in OnPageChangeRequested when
        /// DashboardsChanged fires.
        /// </summary>
        private void LoadDefaultDashboards()
        {
            ThreadHelper.RunInBackground(() =>
            {
                if(AppCore.Preferences.ConnectionPreferences.UseSimpleDashboardManagement)
                {
                    AppCore.ItemBinder.LoadDefaultSimpleDashboards(DashboardRepository.GetVehicles());
                }
                else
                {
                    AppCore.ItemBinder.RemoveDashboard(AppCore.ConnectionService.GetActiveVehicle());
                }
            });
        }

        /// <summary>
        /// With no page, a dashboard is created first, and the display-type chooser follows after
        /// the new page is shown.
        /// </summary>
        private void AddDisplay()
        {
            if(CurrentPage == null)
            {
                AddDashboard(true);
            }
            else
            {
                ShowDisplayTypeChooser();
            }
        }

        /// <summary>
        /// The row order must match the indexes in HandleAddGauge: 0 radial, 1 digital, 2 compass,
        /// 3 graph, 4 push button, 5 arc.
        /// </summary>
        private void ShowDisplayTypeChooser()
        {
            List<NameValueRow> rows = new List<NameValueRow>();
            rows.Add(new NameValueRow(DashboardStrings.RadialGaugeText, DashboardStrings.RadialGaugeDescriptionText));
            rows.Add(new NameValueRow(DashboardStrings.DigitalGaugeText, DashboardStrings.DigitalGaugeDescriptionText));
            rows.Add(new NameValueRow(DashboardStrings.CompassText, DashboardStrings.CompassGaugeDescriptionText));
            rows.Add(new NameValueRow(Strings.GraphText, DashboardStrings.GraphGaugeDescriptionText));
            rows.Add(new NameValueRow(Strings.PushButtonText, DashboardStrings.PushButtonGaugeDescriptionText));
            rows.Add(new NameValueRow(DashboardStrings.ArcGaugeText, DashboardStrings.ArcGaugeDescriptionText));
            ChoiceDialog dialog = new ChoiceDialog(DashboardStrings.DisplayTypeText, rows, new Action<int>(HandleAddGauge));
            dialog.Show(this);
        }

        /// <summary>
        /// Arc gauges first pick a ColorScheme, with Left preselected. The choice is stored as the
        /// secondary colour of the gauge view's display style, the view is relaid out, and the flow
        /// continues to ChooseTemplate.
        /// </summary>
        private void ChooseArcLocation(ArcGaugeItem dashboardItem)
        {
            SingleChoiceDialog2<ColorScheme> dialog = new SingleChoiceDialog2<ColorScheme>(ColorScheme.Left, Strings.LocationText, scheme =>
            {
                try
                {
                    dashboardItem.Source.ScaleFactor.Style.Display.SecondaryColor = scheme;
                    dashboardItem.Source.RequestLayout();
                    ChooseTemplate(dashboardItem);
                }
                catch(Exception ex)
                {
                    AppCore.ErrorReporter.ShowErrorOnActivity(this, ex);
                }
            });
            dialog.Show6(this);
        }

        /// <summary>
        /// The picker list is a header string, the built-in templates, and, only if any exist, a
        /// second header with the user templates. The clicked position goes to ApplyTemplate as an
        /// index into this combined list.
        /// </summary>
        private void ChooseTemplate(PanelBase dashboardItem)
        {
            List<object> items = new List<object>();
            IList<TemplateActivity.TemplateItem> builtInTemplates = GetBuiltInTemplates(dashboardItem);
            items.Add(StringTable.DecodeText050());
            items.AddRange(builtInTemplates);
            IList<TemplateActivity.TemplateItem> userTemplates = GetUserTemplates(dashboardItem);
            if(userTemplates.Count > 0)
            {
                items.Add(StringTable.DecodeText051());
                items.AddRange(userTemplates);
            }

            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            builder.SetTitle(Strings.SelectItemText);
            TemplateActivity.TemplateAdapter adapter = new TemplateActivity.TemplateAdapter(this, 2131427402, items);
            builder.SetAdapter(adapter, (sender, e) => ApplyTemplate((AlertDialog)sender, e.Which, dashboardItem, builtInTemplates, userTemplates));
            AlertDialog dialog = builder.Show();
            // The picker cannot be dismissed by touching outside it.
            dialog.SetCanceledOnTouchOutside(false);
            dialog.Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
        }

        /// <summary>
        /// Maps a position in the combined list back to a template. Position 0 is the first header,
        /// so index = which - 1. For example, with 3 built-ins, which = 2 gives built-in [1], and
        /// which = 5 gives user [5 - 1 - 1 - 3] = user [0], skipping the second header at position
        /// 4.
        /// </summary>
        private void ApplyTemplate(AlertDialog dialog, int which, PanelBase dashboardItem, IList<TemplateActivity.TemplateItem> builtInTemplates, IList<TemplateActivity.TemplateItem> userTemplates)
        {
            try
            {
                try
                {
                    int index = which - 1;
                    // Choosing the first header (index -1) applies nothing, but the finally block
                    // still closes the picker.
                    if(index >= 0)
                    {
                        ProfileEntry template;
                        if(index < builtInTemplates.Count)
                        {
                            template = builtInTemplates[index].Template;
                        }
                        else
                        {
                            template = userTemplates[index - 1 - builtInTemplates.Count].Template;
                        }

                        // The view's runtime type picks the branch. Each kind sets the template's
                        // style through its own API, raises Changed on the style and refreshes its
                        // drawing. The first matching type wins.
                        if(dashboardItem.View is DashboardGauge2 radialView)
                        {
                            RangeStyleDefinition style = radialView.ScaleFactor;
                            style.Style = (ButtonSpec)template.Value;
                            style.RaiseChanged();
                            radialView.RefreshCache();
                        }
                        else if(dashboardItem.View is GaugeView digitalView)
                        {
                            PaintStyleDefinition style = digitalView.ScaleFactor;
                            style.Style = (StandardSkin)template.Value;
                            style.RaiseChanged();
                            digitalView.ForceRedraw();
                        }
                        else if(dashboardItem.View is CompassGauge2 compassView)
                        {
                            compassView.ScaleFactor.SetStyle(template.Value);
                            compassView.ScaleFactor.RaiseChanged();
                            compassView.RefreshCache();
                        }
                        else if(dashboardItem.View is ChartGauge graphView)
                        {
                            graphView.ScaleFactor.SetStyle(template.Value);
                            graphView.ScaleFactor.RaiseChanged();
                            graphView.ForceRedraw();
                        }
                        else if(dashboardItem.View is ActionTile buttonView)
                        {
                            buttonView.ScaleFactor.SetStyle(template.Value);
                            buttonView.ScaleFactor.RaiseChanged();
                            buttonView.RefreshCache();
                        }
                        else if(dashboardItem.View is DashboardGauge arcView)
                        {
                            arcView.ScaleFactor.SetStyle(template.Value);
                            arcView.ScaleFactor.RaiseChanged();
                            arcView.Redraw();
                        }

                        // The page is saved in the background. Every type except compass then goes
                        // on to GaugeEditDialog, so adding a gauge flows from type chooser to
                        // template to configuration.
                        CurrentPage.SaveInBackground();
                        if((dashboardItem.PanelType == GaugeType.RadialGauge) ||
                                (dashboardItem.PanelType == GaugeType.DigitalGauge) ||
                                (dashboardItem.PanelType == GaugeType.GraphGauge) ||
                                (dashboardItem.PanelType == GaugeType.PushButton) ||
                                (dashboardItem.PanelType == GaugeType.ArcGauge))
                        {
                            HandleEditDisplay(dashboardItem, CurrentPage);
                        }
                    }
                }
                finally
                {
                    // The picker is closed and disposed even when applying the template throws.
                    dialog.Dismiss();
                    dialog.Dispose();
                }
            }
            catch(Exception ex)
            {
                AppCore.ErrorReporter.ShowErrorOnActivity(this, ex);
            }
        }

        /// <summary>
        /// Built-in templates for the gauge's type, each wrapped as a non-removable item. Any other
        /// type throws with a formatted message.
        /// </summary>
        private IList<TemplateActivity.TemplateItem> GetBuiltInTemplates(PanelBase dashboardItem)
        {
            switch(dashboardItem.PanelType)
            {
                case GaugeType.RadialGauge:
                    return CreateTemplateItems(ProfileStore.GetPrimaryEntries(), entry => new SGaugeRadialDesignerActivity.StyleItem { Template = entry, IsRemovable = false });
                case GaugeType.DigitalGauge:
                    return CreateTemplateItems(ProfileStore.GetSecondaryEntries(), entry => new SGaugeDigitalDesignerActivity.StyleItem { Template = entry, IsRemovable = false });
                case GaugeType.CompassGauge:
                    return CreateTemplateItems(ProfileStore.GetQuaternaryEntries(), entry => new SGaugeCompassDesignerActivity.CompassStyleEntry { Template = entry, IsRemovable = false });
                case GaugeType.GraphGauge:
                    return CreateTemplateItems(ProfileStore.GetQuinaryEntries(), entry => new SGaugeGraphDesignerActivity.GraphEntry { Template = entry, IsRemovable = false });
                case GaugeType.PushButton:
                    return CreateTemplateItems(ProfileStore.GetSenaryEntries(), entry => new SGaugePushButtonDesignerActivity.PushButtonEntry { Template = entry, IsRemovable = false });
                case GaugeType.ArcGauge:
                    return CreateArcTemplateItems(ProfileStore.GetTertiaryEntries(), (ArcGaugeItem)dashboardItem);
                default:
                    throw new Exception(string.Format(StringTable.DecodeText049(), dashboardItem.PanelType));
            }
        }

        /// <summary>
        /// Same as GetBuiltInTemplates, but the entries are loaded from AppCore.DocumentsDirectory;
        /// they are also marked non-removable here.
        /// </summary>
        private IList<TemplateActivity.TemplateItem> GetUserTemplates(PanelBase dashboardItem)
        {
            switch(dashboardItem.PanelType)
            {
                case GaugeType.RadialGauge:
                    return CreateTemplateItems(ProfileStore.LoadPrimaryEntries(AppCore.DocumentsDirectory), entry => new SGaugeRadialDesignerActivity.StyleItem { Template = entry, IsRemovable = false });
                case GaugeType.DigitalGauge:
                    return CreateTemplateItems(ProfileStore.LoadSecondaryEntries(AppCore.DocumentsDirectory), entry => new SGaugeDigitalDesignerActivity.StyleItem { Template = entry, IsRemovable = false });
                case GaugeType.CompassGauge:
                    return CreateTemplateItems(ProfileStore.LoadQuaternaryEntries(AppCore.DocumentsDirectory), entry => new SGaugeCompassDesignerActivity.CompassStyleEntry { Template = entry, IsRemovable = false });
                case GaugeType.GraphGauge:
                    return CreateTemplateItems(ProfileStore.LoadQuinaryEntries(AppCore.DocumentsDirectory), entry => new SGaugeGraphDesignerActivity.GraphEntry { Template = entry, IsRemovable = false });
                case GaugeType.PushButton:
                    return CreateTemplateItems(ProfileStore.LoadSenaryEntries(AppCore.DocumentsDirectory), entry => new SGaugePushButtonDesignerActivity.PushButtonEntry { Template = entry, IsRemovable = false });
                case GaugeType.ArcGauge:
                    return CreateArcTemplateItems(ProfileStore.LoadTertiaryEntries(AppCore.DocumentsDirectory), (ArcGaugeItem)dashboardItem);
                default:
                    throw new Exception(string.Format(StringTable.DecodeText049(), dashboardItem.PanelType));
            }
        }

        /// <summary>
        /// One item per entry, in entry order, in a list sized to the entry count.
        /// </summary>
        private static IList<TemplateActivity.TemplateItem> CreateTemplateItems(IList<ProfileEntry> entries, Func<ProfileEntry, TemplateActivity.TemplateItem> create)
        {
            List<TemplateActivity.TemplateItem> items = new List<TemplateActivity.TemplateItem>(entries.Count);
            foreach(ProfileEntry entry in entries)
            {
                items.Add(create(entry));
            }
            return items;
        }

        /// <summary>
        /// Before wrapping, each arc template's Display.SecondaryColor is overwritten in place with
        /// the gauge's current value. Applying one of these templates therefore keeps the colour
        /// picked in ChooseArcLocation.
        /// </summary>
        private static IList<TemplateActivity.TemplateItem> CreateArcTemplateItems(IList<ProfileEntry> entries, ArcGaugeItem dashboardItem)
        {
            return CreateTemplateItems(entries, entry =>
            {
                ((ThemeSet)entry.Value).Display.SecondaryColor = dashboardItem.Source.ScaleFactor.Style.Display.SecondaryColor;
                return new SGaugeArcDesignerActivity.ArcStyleEntry { Template = entry, IsRemovable = false };
            });
        }

        /// <summary>
        /// Subscribers to both required-data events are called off the UI thread.
        /// </summary>
        private void RequiredDatasChangedHandler()
        {
            ThreadHelper.RunInBackground(new Action(RaiseRequiredDataChanged));
        }

        private void FlipHorizontal()
        {
            // Negates ScaleX, so two calls restore the original orientation.
            panelLayout.ScaleX *= -1;
        }

        /// <summary>
        /// Removes all page views and installs a new adapter, then scrolls smoothly to the index.
        /// An index outside the page range falls back to 0: for example, 5 with three dashboards
        /// becomes 0.
        /// </summary>
        private void RebuildPager(int index)
        {
            pager.RemoveAllViews();
            pager.Adapter = new DashboardPagerAdapter(this, this, this);
            if(index < 0 || index >= pager.Adapter.Count)
            {
                index = 0;
            }
            pager.SetCurrentItem(index, true);
        }

        /// <summary>
        /// Shows a progress spinner, then in the background creates a dashboard for the active
        /// vehicle: ResolveDashboard under simple management, otherwise
        /// CreateDashboardFromTemplate. It then asks ItemBinder to show the new page.
        /// ShowDisplayTypeChooser is passed as a callback, and OnPageChangeRequested runs such
        /// callbacks after RebuildPager.
        /// </summary>
        private void AddDashboard(bool addDisplayAfterDashboardIsAdded)
        {
            AlertDialog progressDialog = DialogHelper.ShowProgressDialog(this, Strings.AddingEllipsisText, "", global::App.Helpers.ProgressDialog.ProgressStyle.Spinner);
            ReadOnlyCollection<DashboardPanel> pages = AppCore.ItemBinder.Dashboards;
            // The collection read on the UI thread is handed to the background work as
            // existingPages.
            ThreadHelper.RunInBackground<ReadOnlyCollection<DashboardPanel>>(existingPages =>
            {
                try
                {
                    VehicleSummary summary;
                    // The page count before creation is used as the new page's index.
                    int newIndex = existingPages.Count;
                    Vehicle vehicle = AppCore.ConnectionService.GetActiveVehicle();
                    if(AppCore.Preferences.ConnectionPreferences.UseSimpleDashboardManagement)
                    {
                        AppCore.ItemBinder.ResolveDashboard(vehicle, out summary);
                    }
                    else
                    {
                        AppCore.ItemBinder.CreateDashboardFromTemplate(vehicle, out summary);
                    }

                    if(addDisplayAfterDashboardIsAdded)
                    {
                        AppCore.ItemBinder.ShowPage(newIndex, new Action(ShowDisplayTypeChooser));
                    }
                    else
                    {
                        AppCore.ItemBinder.SelectPage(newIndex);
                    }
                }
                finally
                {
                    // The spinner is dismissed on the UI thread in finally, even if creation
                    // throws. The exception itself is not caught here.
                    ThreadHelper.PostToUiThreadGuarded(() => DialogHelper.DismissDialog(progressDialog));
                }
            }, pages);
        }

        /// <summary>
        /// Builds the long-click menu for one gauge, with options in a fixed order. Compass gauges
        /// get no display configuration, only radial and digital gauges can change type, and only
        /// radial gauges can reset min/max. SelectionOptions maps the tapped label back to its
        /// action.
        /// </summary>
        private void HandleClickMenu(PanelBase dashboardItem, DashboardPanel activePage)
        {
            var actions = new SelectionOptions();
            actions.AddOption(DashboardStrings.SizeAndLocationText, delegate
            {
                HandleAdjustSizeAndLocation(dashboardItem);
            });
            if((dashboardItem.PanelType == GaugeType.RadialGauge) ||
                    (dashboardItem.PanelType == GaugeType.DigitalGauge) ||
                    (dashboardItem.PanelType == GaugeType.GraphGauge) ||
                    (dashboardItem.PanelType == GaugeType.ArcGauge) ||
                    (dashboardItem.PanelType == GaugeType.PushButton))
            {
                actions.AddOption(DashboardStrings.DisplayConfigurationText, delegate
                {
                    HandleEditDisplay(dashboardItem, activePage);
                });
            }
            actions.AddOption(DashboardStrings.StyleText, delegate
            {
                OnEditDashboardItem(dashboardItem);
            });
            if((dashboardItem.PanelType == GaugeType.RadialGauge) ||
                    (dashboardItem.PanelType == GaugeType.DigitalGauge))
            {
                actions.AddOption(DashboardStrings.ChangeDisplayTypeText, delegate
                {
                    ChangeDisplayType(dashboardItem, activePage);
                });
            }
            actions.AddOption(DashboardStrings.DragAndMoveText, delegate
            {
                // Turns on edit mode on the gauge view so it can be dragged. EditModeChanged turns
                // pager swiping off while edit mode is on.
                dashboardItem.View.EditModeEnabled = true;
            });
            actions.AddOption(DashboardStrings.BringToFrontText, delegate
            {
                activePage.BringToFront(dashboardItem);
                dashboardItem.HandleActivation(true);
            });
            actions.AddOption(DashboardStrings.SendToBackText, delegate
            {
                activePage.SendToBack(dashboardItem);
                dashboardItem.HandleActivation(true);
            });
            actions.AddOption(DashboardStrings.RemoveDisplayText, delegate
            {
                DeleteSelectedItem(activePage, dashboardItem);
            });
            if(dashboardItem.PanelType == GaugeType.RadialGauge)
            {
                actions.AddOption(Strings.ResetMinMaxText, delegate { ((DashboardGauge2)dashboardItem.View).ResetDisplayRange(); });
            }

            AlertDialog dialog = new AlertDialog.Builder(this)
                .SetTitle(DashboardStrings.EditDisplayText)
                .SetItems(actions.Labels, (sender, e) =>
                {
                    try
                    {
                        actions.InvokeOption(e.Which);
                    }
                    catch(Exception ex)
                    {
                        AppCore.ErrorReporter.LogException(ex);
                    }
                })
                .Show();
            // The counter is raised after Show and lowered by the dismiss handler attached on the
            // next line.
            openDialogCount++;
            dialog.DismissEvent += HandlePhoneItemPickerDialogOpened;
            dialog.Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
        }

        /// <summary>
        /// LocationPermissions sees every result first. Only Ok results are applied: each branch
        /// reads pendingItem as the expected gauge type, clears it, writes the style returned by
        /// the designer and reactivates the gauge. If the pending gauge has another type, nothing
        /// is applied, though pendingItem is still cleared.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            LocationPermissions.OnActivityResult(this, requestCode, resultCode, data);
            if(resultCode == Result.Ok)
            {
                if(requestCode == DigitalGaugeRequestCode)
                {
                    DigitalGaugeItem dashboardItem = pendingItem as DigitalGaugeItem;
                    pendingItem = null;
                    if(dashboardItem != null)
                    {
                        ((PaintStyleDefinition)dashboardItem.Data).Style = SGaugeDigitalDesignerActivity.GetStyleFromIntent(data);
                        dashboardItem.HandleActivation(true);
                    }
                }
                else if(requestCode == RadialGaugeRequestCode)
                {
                    RadialGaugeItem dashboardItem = pendingItem as RadialGaugeItem;
                    pendingItem = null;
                    if(dashboardItem != null)
                    {
                        ((RangeStyleDefinition)dashboardItem.Data).Style = SGaugeRadialDesignerActivity.GetStyleFromIntent(data);
                        dashboardItem.HandleActivation(true);
                    }
                }
                else if(requestCode == CompassGaugeRequestCode)
                {
                    CompassGaugeItem dashboardItem = pendingItem as CompassGaugeItem;
                    pendingItem = null;
                    if(dashboardItem != null)
                    {
                        ((ArcGauge2)dashboardItem.Data).Style = SGaugeCompassDesignerActivity.ReadStyleFromIntent(data);
                        dashboardItem.HandleActivation(true);
                    }
                }
                else if(requestCode == GraphGaugeRequestCode)
                {
                    GraphGaugeItem dashboardItem = pendingItem as GraphGaugeItem;
                    pendingItem = null;
                    if(dashboardItem != null)
                    {
                        ((MeterStyleDefinition)dashboardItem.Data).Style = SGaugeGraphDesignerActivity.GetStyleFromIntent(data);
                        dashboardItem.HandleActivation(true);
                    }
                }
                else if(requestCode == PushButtonRequestCode)
                {
                    PushButtonItem dashboardItem = pendingItem as PushButtonItem;
                    pendingItem = null;
                    if(dashboardItem != null)
                    {
                        ((ActionItem)dashboardItem.Data).Label = SGaugePushButtonDesignerActivity.GetStyleFromIntent(data);
                        dashboardItem.HandleActivation(true);
                    }
                }
                else if(requestCode == ArcGaugeRequestCode)
                {
                    ArcGaugeItem dashboardItem = pendingItem as ArcGaugeItem;
                    pendingItem = null;
                    if(dashboardItem != null)
                    {
                        ((ChartSeries)dashboardItem.Data).Style = SGaugeArcDesignerActivity.ReadStyleFromIntent(data);
                        dashboardItem.HandleActivation(true);
                    }
                }
            }
        }

        /// <summary>
        /// Forwards the result to the base class, Xamarin.Essentials and LocationPermissions, in
        /// that order; errors are logged.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults)
        {
            try
            {
                base.OnRequestPermissionsResult(requestCode, permissions, grantResults);

                Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);

                LocationPermissions.OnRequestPermissionsResult(this, requestCode, permissions, grantResults);
            }
            catch(Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Opens the designer for the gauge's type with its current configuration written into the
        /// intent. pendingItem is set before the activity starts so OnActivityResult can find the
        /// gauge. Other types start nothing.
        /// </summary>
        private void OnEditDashboardItem(PanelBase item)
        {
            //remember the current item - we may need it in OnActivityResult
            if(item.PanelType == GaugeType.RadialGauge)
            {
                RangeStyleDefinition rgConfig = (RangeStyleDefinition)item.Data;
                Intent intent = new Intent(this, typeof(SGaugeRadialDesignerActivity));
                TemplateActivity.PutStateInIntent(intent, rgConfig);
                pendingItem = item;
                StartActivityForResult(intent, RadialGaugeRequestCode);
            }
            else if(item.PanelType == GaugeType.DigitalGauge)
            {
                PaintStyleDefinition bgConfig = (PaintStyleDefinition)item.Data;
                Intent intent = new Intent(this, typeof(SGaugeDigitalDesignerActivity));
                TemplateActivity.PutStateInIntent(intent, bgConfig);
                pendingItem = item;
                StartActivityForResult(intent, DigitalGaugeRequestCode);
            }
            else if(item.PanelType == GaugeType.CompassGauge)
            {
                ArcGauge2 cgConfig = (ArcGauge2)item.Data;
                Intent intent = new Intent(this, typeof(SGaugeCompassDesignerActivity));
                TemplateActivity.PutStateInIntent(intent, cgConfig);
                pendingItem = item;
                StartActivityForResult(intent, CompassGaugeRequestCode);
            }
            else if(item.PanelType == GaugeType.GraphGauge)
            {
                MeterStyleDefinition ggConfig = (MeterStyleDefinition)item.Data;
                Intent intent = new Intent(this, typeof(SGaugeGraphDesignerActivity));
                TemplateActivity.PutStateInIntent(intent, ggConfig);
                pendingItem = item;
                StartActivityForResult(intent, GraphGaugeRequestCode);
            }
            else if(item.PanelType == GaugeType.PushButton)
            {
                ActionItem pbConfig = (ActionItem)item.Data;
                Intent intent = new Intent(this, typeof(SGaugePushButtonDesignerActivity));
                TemplateActivity.PutStateInIntent(intent, pbConfig);
                pendingItem = item;
                StartActivityForResult(intent, PushButtonRequestCode);
            }
            else if(item.PanelType == GaugeType.ArcGauge)
            {
                ChartSeries agConfig = (ChartSeries)item.Data;
                Intent intent = new Intent(this, typeof(SGaugeArcDesignerActivity));
                TemplateActivity.PutStateInIntent(intent, agConfig);
                pendingItem = item;
                StartActivityForResult(intent, ArcGaugeRequestCode);
            }
        }

        /// <summary>
        /// Asks for confirmation; on Yes it removes the gauge from the page, reactivates it and
        /// re-announces the page's data needs.
        /// </summary>
        private void DeleteSelectedItem(DashboardPanel activePage, PanelBase dashboardItem)
        {
            DialogHelper.ShowYesNoDialog(this, DashboardStrings.ConfirmRemoveItemText, DashboardStrings.RemoveDisplayText, (sender, e) =>
            {
                try
                {
                    if(e.Which == (int)DialogButtonType.Positive)
                    {
                        activePage.RemoveItem(dashboardItem);
                        dashboardItem.HandleActivation(true);
                        RequiredDatasChangedHandler();
                    }
                }
                catch(Exception ex)
                {
                    AppCore.ErrorReporter.LogException(ex);
                }
            });
        }

        /// <summary>
        /// The two type rows and Cancel share one handler: Which 0 is radial, 1 is digital, and
        /// Negative closes the dialog. Picking the type the gauge already has does nothing.
        /// Otherwise a new gauge with the same source and location but a new default configuration
        /// replaces the old one through MoveItem, and the page is saved.
        /// </summary>
        private void ChangeDisplayType(PanelBase dashboardItem, DashboardPanel dashboardPage)
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            builder.SetTitle(DashboardStrings.DisplayTypeText);
            string[] displayTypes = new string[] { DashboardStrings.RadialGaugeText, DashboardStrings.DigitalGaugeText };
            EventHandler<DialogClickEventArgs> handler = (sender, e) =>
            {
                try
                {
                    AlertDialog clickedDialog = (AlertDialog)sender;
                    if(e.Which == (int)DialogButtonType.Negative)
                    {
                        clickedDialog.Dismiss();
                        clickedDialog.Dispose();
                    }
                    else if(e.Which == 0 || e.Which == 1)
                    {
                        PanelBase newItem = null;
                        if(e.Which == 0)
                        {
                            if(!(dashboardItem is RadialGaugeItem))
                            {
                                newItem = new RadialGaugeItem(dashboardItem.Source, new RangeStyleDefinition(), dashboardItem.Location, dashboardPage);
                            }
                        }
                        else if(!(dashboardItem is DigitalGaugeItem))
                        {
                            newItem = new DigitalGaugeItem(dashboardItem.Source, new PaintStyleDefinition(), dashboardItem.Location, dashboardPage);
                        }

                        if(newItem != null)
                        {
                            dashboardPage.MoveItem(new ContextHolder(this), dashboardItem, newItem);
                            dashboardPage.SaveInBackground();
                        }
                    }
                }
                catch(Exception ex)
                {
                    AppCore.ErrorReporter.LogException(ex);
                }
            };
            builder.SetNegativeButton(Strings.CancelText, handler);
            builder.SetItems(displayTypes, handler);
            AlertDialog dialog = builder.Show();
            openDialogCount++;
            dialog.DismissEvent += HandlePhoneItemPickerDialogOpened;
            dialog.Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
        }

        /// <summary>
        /// Pressing OK in the dialog triggers HandleDisplayConfigured. Touches outside the dialog
        /// do not cancel it.
        /// </summary>
        private void HandleEditDisplay(PanelBase dashboardItem, DashboardPanel activePage)
        {
            AlertDialog dialog = new GaugeEditDialog(dashboardItem, this) { PositiveButtonClickedAction = HandleDisplayConfigured }.Show();
            openDialogCount++;
            dialog.DismissEvent += HandlePhoneItemPickerDialogOpened;
            dialog.SetCanceledOnTouchOutside(false);
            dialog.Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
        }

        /// <summary>
        /// Edits size and position as percentages, live: each text change parses a float, writes it
        /// straight to Location and invalidates the view. Unparsable text leaves the value as it
        /// was. In landscape the labels beside the fields are swapped (width with height, left with
        /// top) while each field still writes the same Location property. There is only an OK
        /// button, and edits are already applied when it is pressed.
        /// </summary>
        private void HandleAdjustSizeAndLocation(PanelBase dashboardItem)
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            View dialogView = (GetSystemService(StringTable.DecodeText013()) as LayoutInflater).Inflate(2131427401, null);
            bool isLandscape = WindowHelper.IsLandscape(WindowManager.DefaultDisplay);

            builder.SetTitle(isLandscape ? DashboardStrings.LandscapeConfigurationCaption : DashboardStrings.PortraitConfigurationCaption);
            var widthTextView = dialogView.FindViewById<TextView>(2131230809);
            widthTextView.Text = dashboardItem.Location.WidthPercentage.ToString();
            widthTextView.TextChanged += delegate
            {
                float value;
                if(float.TryParse(widthTextView.Text, out value))
                {
                    dashboardItem.Location.WidthPercentage = value;
                }
                dashboardItem.View.Invalidate();
            };
            if(isLandscape)
            {
                dialogView.FindViewById<TextView>(2131230808).Text = DashboardStrings.HeightDashboardItemText;
            }
            var heightTextView = dialogView.FindViewById<TextView>(2131230802);
            heightTextView.Text = dashboardItem.Location.HeightPercentage.ToString();
            heightTextView.TextChanged += delegate
            {
                float value;
                if(float.TryParse(heightTextView.Text, out value))
                {
                    dashboardItem.Location.HeightPercentage = value;
                }
                dashboardItem.View.Invalidate();
            };
            if(isLandscape)
            {
                dialogView.FindViewById<TextView>(2131230801).Text = DashboardStrings.WidthDashboardItemText;
            }
            var leftTextView = dialogView.FindViewById<TextView>(2131230805);
            leftTextView.Text = dashboardItem.Location.LeftPercentage.ToString();
            leftTextView.TextChanged += delegate
            {
                float value;
                if(float.TryParse(leftTextView.Text, out value))
                {
                    dashboardItem.Location.LeftPercentage = value;
                }
                dashboardItem.View.Invalidate();
            };
            if(isLandscape)
            {
                dialogView.FindViewById<TextView>(2131230804).Text = DashboardStrings.TopDashboardItemText;
            }
            var topTextView = dialogView.FindViewById<TextView>(2131230807);
            topTextView.Text = dashboardItem.Location.TopPercentage.ToString();
            topTextView.TextChanged += delegate
            {
                float value;
                if(float.TryParse(topTextView.Text, out value))
                {
                    dashboardItem.Location.TopPercentage = value;
                }
                dashboardItem.View.Invalidate();
            };
            if(isLandscape)
            {
                dialogView.FindViewById<TextView>(2131230806).Text = DashboardStrings.LeftDashboardItemText;
            }
            var isSquareCheckBox = dialogView.FindViewById<CheckBox>(2131230803);
            // The square option is offered only for graph gauges.
            if(dashboardItem.PanelType != GaugeType.GraphGauge)
            {
                isSquareCheckBox.Visibility = ViewStates.Gone;
            }
            else
            {
                isSquareCheckBox.Checked = dashboardItem.Location.IsSquare;
                isSquareCheckBox.CheckedChange += delegate
                {
                    dashboardItem.Location.IsSquare = isSquareCheckBox.Checked;
                    dashboardItem.View.Invalidate();
                    dashboardItem.View.RequestLayout();
                };
            }

            builder.SetView(dialogView);
            builder.SetPositiveButton(Strings.OKText, (sender, e) =>
            {
                try
                {
                    dashboardItem.HandleActivation(true);
                    dashboardItem.View.RequestLayout();
                    AlertDialog dialog = (AlertDialog)sender;
                    dialog.Dismiss();
                    dialog.Dispose();
                }
                catch(Exception ex)
                {
                    AppCore.ErrorReporter.LogException(ex);
                }
            });
            AlertDialog dialog2 = builder.Show();
            openDialogCount++;
            dialog2.DismissEvent += HandlePhoneItemPickerDialogOpened;
            dialog2.Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
        }

        /// <summary>
        /// Runs on dismiss of every counted dialog: lowers openDialogCount and unsubscribes itself
        /// from that dialog.
        /// </summary>
        private void HandlePhoneItemPickerDialogOpened(object sender, EventArgs e)
        {
            try
            {
                openDialogCount--;
                AlertDialog dialog = sender as AlertDialog;
                if(dialog != null)
                {
                    dialog.DismissEvent -= HandlePhoneItemPickerDialogOpened;
                }
            }
            catch(Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Until DashboardService is initialized, shows a notice and returns false so no menu
        /// appears. The popup from the menu button also fills its menu through this method.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            try
            {
                base.OnCreateOptionsMenu(menu);
                if(!DashboardService.IsInitialized())
                {
                    DialogHelper.ShowOkDialog(this, Strings.DashboardMenuAvailableAfterInitializationText, Strings.DashboardsInitializingText, null);
                    return false;
                }

                // Having no active vehicle forces the simple-management menu, whatever the
                // preference says.
                bool useSimpleDashboardManagement = AppCore.Preferences.ConnectionPreferences.UseSimpleDashboardManagement || AppCore.ConnectionService.GetActiveVehicle() == null;
                int menuResource = useSimpleDashboardManagement ? 2131492865 : 2131492879;
                new MenuInflater(this).Inflate(menuResource, menu);
                simpleManagementMode = useSimpleDashboardManagement;
                return true;
            }
            catch(Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }

            return false;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            try
            {
                // Case labels listed together run the same action.
                switch(item.ItemId)
                {
                    case 2131230987:
                        StartActivity(new Intent(this, typeof(DashboardActiveVehicleListViewActivity)));
                        return true;
                    case 2131230743:
                    case 2131230984:
                        AddDisplay();
                        return true;
                    case 2131230742:
                        AddDashboard(false);
                        return true;
                    case 2131230746:
                        ConfirmRemoveDashboard();
                        return true;
                    case 2131230745:
                    case 2131230986:
                        DialogHelper.ShowYesNoDialog(this, DashboardStrings.ConfirmLoadDefaultDashboardsText, DashboardStrings.LoadDefaultDashboardsText, HandleLoadDefaultsConfirmed);
                        return true;
                    case 2131230747:
                    case 2131230988:
                        FlipHorizontal();
                        return true;
                    case 2131230744:
                    case 2131230985:
                        {
                            // Calibration runs off the UI thread, guarded by this activity. The
                            // progress spinner is closed on the UI thread in finally, even if
                            // calibration throws.
                            AlertDialog progressDialog = DialogHelper.ShowProgressDialog(this, Strings.PleaseWaitText, "", global::App.Helpers.ProgressDialog.ProgressStyle.Spinner);
                            ThreadHelper.RunGuardedOnActivity(this, () =>
                            {
                                try
                                {
                                    SensorListener.Instance.Calibrate();
                                }
                                finally
                                {
                                    ThreadHelper.RunOnUiThreadGuarded(this, () =>
                                    {
                                        progressDialog.Dismiss();
                                        progressDialog.Dispose();
                                    });
                                }
                            });
                            return true;
                        }
                    default:
                        return base.OnOptionsItemSelected(item);
                }
            }
            catch(Exception ex)
            {
                AppCore.ErrorReporter.ShowErrorOnActivity(this, ex);
            }

            return false;
        }

        /// <summary>
        /// For the current page, finds gauges whose Source is a KeyedItem with a key
        /// reference-equal to the changed item's key, and passes each the item's multiplier as a
        /// float. An equal but separate key instance does not match. If the changed item is not a
        /// ScaledItem the cast throws, and the error is logged.
        /// </summary>
        private void OnLoggableItemChanged(object sender, SensorValueChangedEventArgs e)
        {
            try
            {
                DashboardPanel page = CurrentPage;
                if(page != null && page.DashboardItems.Count > 0)
                {
                    IEnumerable<PanelBase> items = page.DashboardItems
                            .Where(item => item.Source is KeyedItem)
                            .Where(item => object.ReferenceEquals(((KeyedItem)item.Source).GetKey(), e.GetItem().GetKey()));
                    float newMultiplier = (float)((ScaledItem)e.GetItem()).GetMultiplier();
                    // The LINQ filter is deferred, so it runs during the foreach, inside the lock.
                    lock(page.DashboardItemsSyncLock)
                    {
                        foreach(PanelBase dashboardItem in items)
                        {
                            dashboardItem.SetValue(newMultiplier);
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Runs when ItemBinder raises DashboardsChanged. On the UI thread it offers defaults if
        /// the list is empty, rebuilds the pager at e.Slot and then runs the optional callback,
        /// such as the display-type chooser queued by AddDashboard.
        /// </summary>
        private void OnPageChangeRequested(object sender, ScheduledCallback e)
        {
            ThreadHelper.RunOnUiThreadGuarded(this, () =>
            {
                ReadOnlyCollection<DashboardPanel> pages = AppCore.ItemBinder.Dashboards;
                HandlePagesWereAdded(pages);
                RebuildPager(e.Slot);
                e.Callback?.Invoke();
            });
        }

        #region View.IOnLongClickListener Implementations

        /// <summary>
        /// Finds the gauge whose view was long-clicked; First throws when none matches, and the
        /// error is shown. The menu opens only when the gauge is not in edit mode. Returning false
        /// reports the long click as not consumed.
        /// </summary>
        public bool OnLongClick(View v)
        {
            try
            {
                DashboardPanel page = CurrentPage;
                if(page != null)
                {
                    PanelBase dashboardItem = page.DashboardItems
                            .Where(item => item.View == v)
                            .First();
                    if(!dashboardItem.View.EditModeEnabled)
                    {
                        HandleClickMenu(dashboardItem, page);
                    }
                }
            }
            catch(Exception ex)
            {
                AppCore.ErrorReporter.ShowErrorOnActivity(this, ex);
            }

            return false;
        }

        #endregion // View.IOnLongClickListener Implementations

        #region ViewPager.IOnPageChangeListener Implementations

        public void OnPageScrollStateChanged(int p0) {}

        public void OnPageScrolled(int p0, float p1, int p2) {}

        /// <summary>
        /// Applies the smoothing preference to the new page, calls RefreshAll on the page being
        /// left, remembers the new page and re-announces data needs. Paging is re-enabled, since
        /// leaving edit mode may not have done so.
        /// </summary>
        public void OnPageSelected(int position)
        {
            try
            {
                DashboardPanel page = CurrentPage;
                if(page != null)
                {
                    page.Style = AppCore.Preferences.ConnectionPreferences.DashboardGaugeSmoothing;
                }

                if((lastPage != null) && (lastPage != page))
                {
                    lastPage.RefreshAll();
                }
                lastPage = CurrentPage;

                RequiredDatasChangedHandler();
                pager.PagingEnabled = true;
            }
            catch(Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        #endregion // ViewPager.IOnPageChangeListener Implementations

        #region IEditModeListener Implementations

        /// <summary>
        /// Swiping between pages is off while a gauge is in edit mode, so a drag moves the gauge
        /// instead of the page.
        /// </summary>
        public void EditModeChanged(bool isInEditMode)
        {
            pager.PagingEnabled = !isInEditMode;
        }

        #endregion // IEditModeListener Implementations

        #region Button Click Handlers
        /// <summary>
        /// Opens a popup anchored to the menu button, filled by OnCreateOptionsMenu. Its clicks go
        /// to an ActivityMenuHandler for this activity.
        /// </summary>
        private void HandleClickMenu(object sender, EventArgs e)
        {
            try
            {
                PopupMenu popup = new PopupMenu(this, menuButton);
                OnCreateOptionsMenu(popup.Menu);
                popup.SetOnMenuItemClickListener(new ActivityMenuHandler(this));
                popup.Show();
            }
            catch(Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        #endregion // Button Click Handlers

        /// <summary>
        /// Only the positive button loads the default dashboards.
        /// </summary>
        private void HandleYes(object sender, DialogClickEventArgs e)
        {
            if(e.Which == (int)DialogButtonType.Positive)
            {
                LoadDefaultDashboards();
            }
        }

        /// <summary>
        /// On Yes, the page is deleted on a background thread.
        /// </summary>
        private void HandleRemoveDashboard(object sender, DialogClickEventArgs e)
        {
            try
            {
                if(e.Which == (int)DialogButtonType.Positive)
                {
                    ThreadHelper.RunInBackground(new Action(DeleteSelectedPage));
                }
            }
            catch(Exception ex)
            {
                AppCore.ErrorReporter.ShowErrorOnActivity(this, ex);
            }
        }

        /// <summary>
        /// Runs in the background. It deletes the current page by FileName, then reads CurrentPage
        /// again; if that still resolves to a page at an index other than 0, the page before it is
        /// selected, otherwise page 0. For example, if the page now at position 2 resolves,
        /// position 1 is selected.
        /// </summary>
        private void DeleteSelectedPage()
        {
            AppCore.ItemBinder.DeleteDashboard(CurrentPage.FileName);
            int targetIndex = 0;
            if(CurrentPage != null)
            {
                ReadOnlyCollection<DashboardPanel> pages = AppCore.ItemBinder.Dashboards;
                int curIndex = AppCore.ItemBinder.IndexOfDashboard(pages, CurrentPage);
                if(curIndex != 0)
                {
                    targetIndex = curIndex - 1;
                }
            }
            AppCore.ItemBinder.SelectPage(targetIndex);
        }

        /// <summary>
        /// Creates a gauge of the chosen chooser row on the current page. Its starting location
        /// comes from the number of gauges already on the page. A new graph takes its range from
        /// the viewport of an undefined key, rounded to one decimal. After adding, saving and
        /// re-announcing, arc gauges go to the location chooser and all others to the template
        /// picker.
        /// </summary>
        private void HandleAddGauge(int which)
        {
            PanelBase dashboardItem = null;
            DashboardPanel page = CurrentPage;
            // The chooser that calls this is reached from AddDisplay with a page present, or after
            // AddDashboard has shown a new page.
            PanelLayoutLocation panelLocation = PanelLayoutLocation.FromIndex(page.DashboardItems.Count);
            if(which == 0)
            {
                dashboardItem = new RadialGaugeItem(new KeyedItem(ItemKey.GetDefaults().Undefined), new RangeStyleDefinition(), panelLocation, page);
            }
            else if(which == 1)
            {
                dashboardItem = new DigitalGaugeItem(new KeyedItem(ItemKey.GetDefaults().Undefined), new PaintStyleDefinition(), panelLocation, page);
            }
            else if(which == 2)
            {
                dashboardItem = new CompassGaugeItem(new ArcGauge2(), panelLocation, page);
            }
            else if(which == 3)
            {
                KeyedItem pid = new KeyedItem(ItemKey.GetDefaults().Undefined);
                ValueRange pidValue = ViewportHelper.ComputeViewport(pid);
                MeterStyleDefinition configuration = new MeterStyleDefinition { CurrentText = Math.Round(pidValue.Minimum, 1), NeedleWidth = Math.Round(pidValue.Maximum, 1) };
                dashboardItem = new GraphGaugeItem(pid, configuration, panelLocation, page);
            }
            else if(which == 4)
            {
                dashboardItem = new PushButtonItem(new ActionItem(), panelLocation, page);
            }
            else if(which == 5)
            {
                KeyedItem pid = new KeyedItem(ItemKey.GetDefaults().Undefined);
                dashboardItem = new ArcGaugeItem(pid, new ChartSeries(), panelLocation, page);
            }

            if(dashboardItem != null)
            {
                dashboardItem.UpdateValueText();
                page.AddItem(new ContextHolder(this), dashboardItem);
                page.SaveInBackground();
                RequiredDatasChangedHandler();

                if(dashboardItem.PanelType == GaugeType.ArcGauge)
                {
                    ChooseArcLocation((ArcGaugeItem)dashboardItem);
                }
                else
                {
                    ChooseTemplate(dashboardItem);
                }
            }
        }

        /// <summary>
        /// The PIDs event is raised before the sensors event.
        /// </summary>
        private void RaiseRequiredDataChanged()
        {
            RaiseRequiredPIDsChanged(EventArgs.Empty);
            RaiseRequiredSensorsChanged(EventArgs.Empty);
        }

        /// <summary>
        /// After OK in GaugeEditDialog, the page's data needs are re-announced.
        /// </summary>
        private void HandleDisplayConfigured()
        {
            try
            {
                RequiredDatasChangedHandler();
            }
            catch(Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Same as HandleYes, but errors are logged.
        /// </summary>
        private void HandleLoadDefaultsConfirmed(object sender, DialogClickEventArgs e)
        {
            try
            {
                if(e.Which == (int)DialogButtonType.Positive)
                {
                    LoadDefaultDashboards();
                }
            }
            catch(Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }
    }
}
