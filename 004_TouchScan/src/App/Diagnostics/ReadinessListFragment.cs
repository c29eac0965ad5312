/*
 * Shows a vehicle's readiness monitor status as a sectioned list: a summary header, one overall
 * readiness row, a test-results header and one row per test result. The status shown comes from a
 * stored snapshot when the launching intent's bundle asks for it, otherwise from state restored
 * through the base class's XML hooks. If the vehicle is connected and nothing is loaded yet, the
 * status is read on a pool thread. The result is then posted back to the UI thread, where the list
 * adapter is rebuilt. A connection-changed handler is attached in OnStart and detached in OnStop,
 * so each new connection while the fragment is started triggers a fresh read. An options menu lets
 * the user pick the readiness standard, which is saved in connection preferences and decides how
 * the summary row judges readiness.
 */
using Adapters;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using App.Helpers;
using App.Items;
using App.Localization;
using ApplicationModel;
using WelmeBex.Mobile.Applications;
using WelmeBex.Resources.General;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace App.Diagnostics
{
    using Strings = WelmeBex.Resources.General.Strings;

    [Android.Runtime.Register("mtf")]
    internal partial class ReadinessListFragment : StatefulListFragment<MonitorStatus>
    {
        private partial class ReadinessRow
        {
            /// <summary>
            /// Stores the status and standard, then evaluates readiness once at construction.
            /// NotReadyMonitors is passed by ref so the check can fill it in. If the selected
            /// standard changes later, a new row must be built for the verdict to change.
            /// </summary>
            internal ReadinessRow(MonitorStatus status, MonitorType standard)
            {
                Status = status;
                Standard = standard;
                IsReady = status.IsReadyByReadinessStandard(standard, ref NotReadyMonitors);
            }
        }

        /// <summary>
        /// Builds the two kinds of data rows for the sectioned list. The string section titles are
        /// not handled by GetRowView.
        /// </summary>
        private class ReadinessListAdapter : SectionedListAdapter
        {
            /// <summary>
            /// Caches the child views of a test-result row so that a recycled row skips repeated
            /// FindViewById lookups.
            /// </summary>
            private class TestStatusViewHolder : Java.Lang.Object
            {
                public TextView NameTextView { get; set; }

                public TextView ContinuousTextView { get; set; }

                public TextView AvailableTextView { get; set; }

                public ImageView AvailableImageView { get; set; }

                public TextView CompleteTextView { get; set; }

                public ImageView CompleteImageView { get; set; }
            }

            /// <summary>
            /// Caches the child views of the summary row: ready state, MIL state, stored-code count
            /// and readiness standard, each with a label and an icon.
            /// </summary>
            private class IsReadyRowViewHolder : Java.Lang.Object
            {
                public TextView ReadyTextView { get; set; }

                public ImageView ReadyImageView { get; set; }

                public TextView MilOnOffTextView { get; set; }

                public ImageView MilOnOffImageView { get; set; }

                public TextView NumberStoredCodesTextView { get; set; }

                public ImageView NumberStoredCodesImageView { get; set; }

                public TextView ReadinessStandardTextView { get; set; }

                public ImageView ReadinessStandardImageView { get; set; }
            }

            /// <summary>
            /// Passes the context, row resource and mixed item list (strings, one ReadinessRow and
            /// TestResult objects) unchanged to the base adapter.
            /// </summary>
            public ReadinessListAdapter(Android.Content.Context context, int textViewResourceId, IList<object> items)
                : base(context, textViewResourceId, items)
            {
            }

            /// <summary>
            /// Chooses the layout by the runtime type of the item. For any item that is neither a
            /// TestResult nor a ReadinessRow, convertView is returned as given.
            /// </summary>
            protected override View GetRowView(View convertView, object item)
            {
                View view = convertView;
                if (item is TestResult)
                {
                    TestStatusViewHolder testStatusViewHolder;
                    // A recycled view may have been inflated for the other row type. The tag's
                    // type is checked so a summary-row view is never filled in as a test-result
                    // row, and the reverse.
                    if (view == null || !(view.Tag is TestStatusViewHolder))
                    {
                        view = ((LayoutInflater)Context.GetSystemService(StringTable.DecodeText013())).Inflate(2131427452, (ViewGroup)null);
                        testStatusViewHolder = new TestStatusViewHolder
                        {
                            NameTextView = view.FindViewById<TextView>(2131230949),
                            ContinuousTextView = view.FindViewById<TextView>(2131230948),
                            AvailableTextView = view.FindViewById<TextView>(2131230945),
                            AvailableImageView = view.FindViewById<ImageView>(2131230944),
                            CompleteTextView = view.FindViewById<TextView>(2131230947),
                            CompleteImageView = view.FindViewById<ImageView>(2131230946)
                        };
                        // Storing the holder in Tag is what lets the else branch below reuse the
                        // looked-up views on later calls.
                        view.Tag = testStatusViewHolder;
                    }
                    else
                    {
                        testStatusViewHolder = view.Tag as TestStatusViewHolder;
                    }

                    TestResult testStatus = (TestResult)item;
                    TextView nameTextView = testStatusViewHolder.NameTextView;
                    // Each child view is null-checked, so a layout that lacks one of these ids
                    // still renders the rest.
                    if (nameTextView != null)
                    {
                        nameTextView.Text = testStatus.GetDisplayName();
                    }

                    TextView continuousTextView = testStatusViewHolder.ContinuousTextView;
                    if (continuousTextView != null)
                    {
                        if (testStatus.IsContinuous())
                        {
                            continuousTextView.Text = Strings.ContinuousText;
                        }
                        else
                        {
                            continuousTextView.Text = Strings.NonContinuousText;
                        }
                    }

                    TextView availableTextView = testStatusViewHolder.AvailableTextView;
                    ImageView availableImageView = testStatusViewHolder.AvailableImageView;
                    if (availableTextView != null && availableImageView != null)
                    {
                        // The label text is the same in both branches; only the icon shows whether
                        // the test is available.
                        if (testStatus.GetAvailable())
                        {
                            availableTextView.Text = Strings.AvailableText;
                            availableImageView.SetImageResource(2131165288);
                        }
                        else
                        {
                            availableTextView.Text = Strings.AvailableText;
                            availableImageView.SetImageResource(2131165391);
                        }
                    }

                    TextView completeTextView = testStatusViewHolder.CompleteTextView;
                    ImageView completeImageView = testStatusViewHolder.CompleteImageView;
                    if (completeTextView != null && completeImageView != null)
                    {
                        // As with availability, the label stays the same and only the icon
                        // reflects completion.
                        if (testStatus.GetComplete())
                        {
                            completeTextView.Text = Strings.CompleteText;
                            completeImageView.SetImageResource(2131165288);
                        }
                        else
                        {
                            completeTextView.Text = Strings.CompleteText;
                            completeImageView.SetImageResource(2131165391);
                        }
                    }
                }
                else if (item is ReadinessRow)
                {
                    IsReadyRowViewHolder isReadyRowViewHolder;
                    if (view == null || !(view.Tag is IsReadyRowViewHolder))
                    {
                        view = ((LayoutInflater)Context.GetSystemService(StringTable.DecodeText013())).Inflate(2131427451, (ViewGroup)null);
                        isReadyRowViewHolder = new IsReadyRowViewHolder
                        {
                            ReadyTextView = view.FindViewById<TextView>(2131230936),
                            ReadyImageView = view.FindViewById<ImageView>(2131230935),
                            MilOnOffTextView = view.FindViewById<TextView>(2131230939),
                            MilOnOffImageView = view.FindViewById<ImageView>(2131230938),
                            NumberStoredCodesTextView = view.FindViewById<TextView>(2131230941),
                            NumberStoredCodesImageView = view.FindViewById<ImageView>(2131230940),
                            ReadinessStandardTextView = view.FindViewById<TextView>(2131230943),
                            ReadinessStandardImageView = view.FindViewById<ImageView>(2131230942)
                        };
                        view.Tag = isReadyRowViewHolder;
                    }
                    else
                    {
                        isReadyRowViewHolder = view.Tag as IsReadyRowViewHolder;
                    }

                    ReadinessRow row = (ReadinessRow)item;
                    TextView readyTextView = isReadyRowViewHolder.ReadyTextView;
                    ImageView readyImageView = isReadyRowViewHolder.ReadyImageView;
                    // IsReady was computed in the ReadinessRow constructor against the standard
                    // that was selected when the list was built.
                    if (row.IsReady)
                    {
                        readyTextView.Text = Strings.ReadinessVehicleReady;
                        readyImageView.SetImageResource(2131165413);
                    }
                    else
                    {
                        readyTextView.Text = Strings.ReadinessVehicleNotReady;
                        readyImageView.SetImageResource(2131165412);
                    }

                    TextView milOnOffTextView = isReadyRowViewHolder.MilOnOffTextView;
                    ImageView milOnOffImageView = isReadyRowViewHolder.MilOnOffImageView;
                    // A lit MIL gets the same icon as the not-ready state, and an unlit MIL gets
                    // the ready icon.
                    if (row.Status.GetMILOn())
                    {
                        milOnOffTextView.Text = Strings.MILOnText;
                        milOnOffImageView.SetImageResource(2131165412);
                    }
                    else
                    {
                        milOnOffTextView.Text = Strings.MILOffText;
                        milOnOffImageView.SetImageResource(2131165413);
                    }

                    // The milOnOffTextView variable is reused here for the stored-codes label and
                    // below for the standard label.
                    milOnOffTextView = isReadyRowViewHolder.NumberStoredCodesTextView;
                    // The format string receives Count() from the status. For example, three
                    // stored codes give the format applied to 3.
                    milOnOffTextView.Text = string.Format(Strings.NumberOfTroubleCodesText, row.Status.Count());
                    ImageView numberStoredCodesImageView = isReadyRowViewHolder.NumberStoredCodesImageView;
                    // Zero stored codes get the same icon as the ready state. Any other count gets
                    // the not-ready icon.
                    if (row.Status.Count() == 0)
                    {
                        numberStoredCodesImageView.SetImageResource(2131165413);
                    }
                    else
                    {
                        numberStoredCodesImageView.SetImageResource(2131165412);
                    }

                    milOnOffTextView = isReadyRowViewHolder.ReadinessStandardTextView;
                    milOnOffTextView.Text = row.Standard.GetDisplayName();
                    ImageView readinessStandardImageView = isReadyRowViewHolder.ReadinessStandardImageView;
                    // The standard itself decides whether its icon is the warning one or the
                    // positive one.
                    if (row.Standard.DisplayNotReadyWarning())
                    {
                        readinessStandardImageView.SetImageResource(2131165391);
                    }
                    else
                    {
                        readinessStandardImageView.SetImageResource(2131165288);
                    }
                }

                return view;
            }
        }

        /// <summary>
        /// Prefers a stored snapshot when the intent requests it, then falls back to currentStatus
        /// (for example, restored through ReadState). If neither exists, the list stays empty until
        /// OnResume or a connection event triggers a read.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            FragmentActivity activity = base.Activity;
            try
            {
                View view = inflater.Inflate(2131427453, container, false);
                progressBar = view.FindViewById<ProgressBar>(2131230952);
                bool useStoredStatus = false;
                MonitorStatus storedStatus = null;
                Bundle bundleExtra = activity.Intent.GetBundleExtra(ItemStateController.ItemKeyPrimary);
                if (bundleExtra != null)
                {
                    if (ItemStateController.Snapshot != null)
                    {
                        storedStatus = ItemStateController.Snapshot.GetMonitorStatus();
                        // Both conditions must hold. If the flag is true but the snapshot has no
                        // monitor status, the stored path is not used.
                        useStoredStatus = bundleExtra.GetBoolean(ItemStateController.ItemKeySecondary, false) && storedStatus != null;
                    }

                    // The bundle is released as soon as the two values above have been read from
                    // it.
                    bundleExtra.Dispose();
                }

                if (useStoredStatus)
                {
                    ShowMonitorStatus(storedStatus);
                }
                else if (currentStatus != null)
                {
                    ShowMonitorStatus(currentStatus);
                }

                return view;
            }
            catch (Exception err)
            {
                // On failure the error is shown on the host activity and null is returned in place
                // of a view.
                AppCore.ErrorReporter.ShowErrorOnActivity(activity, err);
            }

            return null;
        }

        /// <summary>
        /// Starts an automatic read only when connected and nothing is shown yet, so an already
        /// loaded or restored status is not overwritten on resume.
        /// </summary>
        public override void OnResume()
        {
            try
            {
                // Exceptions from the base call are caught and logged here too, not just those
                // from the read.
                base.OnResume();
                MonitorStatus status = currentStatus;
                if (AppCore.Clock.GetConnection().IsConnected() && status == null)
                {
                    RefreshMonitorStatus();
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Registers the handler that OnStop removes, so connection events only reach the fragment
        /// while it is started.
        /// </summary>
        public override void OnStart()
        {
            AppCore.Clock.GetConnection().AddConnectionChangedHandler(OnConnectionChanged);
            base.OnStart();
            AppCore.SettingsService.ApplyToActivity(base.Activity);
        }

        /// <summary>
        /// Removing the handler is paired with OnStart. Hiding the progress bar leaves no spinner
        /// from a read still in flight. base.OnStop runs in finally, so it is called even if either
        /// step throws.
        /// </summary>
        public override void OnStop()
        {
            try
            {
                AppCore.Clock.GetConnection().RemoveConnectionChangedHandler(OnConnectionChanged);
                progressBar.Visibility = ViewStates.Invisible;
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
            finally
            {
                base.OnStop();
            }
        }

        /// <summary>
        /// Supplies the status the base class persists. A null value means nothing has been loaded.
        /// </summary>
        protected override MonitorStatus GetState()
        {
            return currentStatus;
        }

        protected override void WriteState(MonitorStatus state, XmlWriter writer, CultureInfo culture)
        {
            // Writes the status as XML using the culture the base class supplies. ReadState below
            // reads the same format back.
            state.ToXml(writer, culture);
        }

        protected override void ReadState(XmlNode node, CultureInfo culture)
        {
            // Restores only the field; OnCreateView then uses it to build the list.
            currentStatus = MonitorStatus.FromXml(node, culture);
        }

        /// <summary>
        /// Builds the adapter list in a fixed order: index 0 is the summary title, 1 the
        /// ReadinessRow, 2 the test-results title, and 3 onward the test results. For example, four
        /// test results give seven items. A null status clears the list.
        /// </summary>
        private void ShowMonitorStatus(MonitorStatus status)
        {
            currentStatus = status;
            if (status != null)
            {
                List<object> list = new List<object>();
                list.Add(Strings.SummaryText);
                // The selected standard is read at build time, so a change of standard takes
                // effect only when this method runs again.
                list.Add(new ReadinessRow(status, SelectedStandard));
                list.Add(Strings.TestResultsText);
                foreach (TestResult item in status.GetMonitorStatus().GetTestResults())
                {
                    list.Add(item);
                }

                base.ListAdapter = new ReadinessListAdapter(base.Activity, 2131427452, list);
            }
            else
            {
                // Clearing the adapter empties the list, for example after a read that returned no
                // status.
                base.ListAdapter = null;
            }
        }

        /// <summary>
        /// Shows the progress bar on the calling thread, then does the read on the pool.
        /// LoadMonitorStatus hides the bar again on the UI thread.
        /// </summary>
        private void RefreshMonitorStatus()
        {
            progressBar.Visibility = ViewStates.Visible;
            ThreadHelper.QueueOnPool(LoadMonitorStatus);
        }

        private void ShowReadinessStandardDialog()
        {
            Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(base.Activity);
            builder.SetTitle(Strings.ReadinessStandardText);
            // The OK button and the list items share one handler. The positive button reports a
            // negative Which, which the handler ignores, so only a list click changes the
            // standard.
            builder.SetPositiveButton(Strings.OKText, OnReadinessStandardSelected);
            MonitorType readinessStandard = SelectedStandard;
            // Stays -1, meaning no item is preselected, when the current standard is not among
            // MonitorTypes.Standards().
            int selectedItemPosition = -1;
            string[] array = new string[MonitorTypes.Standards().Count];
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = MonitorTypes.Standards()[i].GetDisplayName();
                // The match is by reference equality between the preference value and the list
                // entries.
                if (readinessStandard == MonitorTypes.Standards()[i])
                {
                    selectedItemPosition = i;
                }
            }

            builder.SetSingleChoiceItems(array, selectedItemPosition, OnReadinessStandardSelected);
            // Show returns the dialog, and its window is then given the fullscreen flag.
            builder.Show().Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
        }

        /// <summary>
        /// Read fresh on each access, so the dialog, the summary row and the selection handler all
        /// see the stored preference rather than a cached copy.
        /// </summary>
        private MonitorType SelectedStandard => AppCore.Preferences.ConnectionPreferences.ActiveProfile;

        private void OnReadinessStandardSelected(object sender, DialogClickEventArgs e)
        {
            try
            {
                int which = e.Which;
                if (which >= 0)
                {
                    // Which is the index into the same Standards() list the dialog labels were
                    // built from, so position i maps to standard i.
                    AppCore.Preferences.ConnectionPreferences.ActiveProfile = MonitorTypes.Standards()[which];
                    // When connected the status is re-read. Otherwise the existing status is
                    // re-shown, so its summary row is rebuilt and judged under the new standard.
                    if (AppCore.Clock.GetConnection().IsConnected())
                    {
                        RefreshMonitorStatus();
                    }
                    else if (currentStatus != null)
                    {
                        ShowMonitorStatus(currentStatus);
                    }
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Only a transition to connected matters; a disconnect leaves the shown data as it is. The
        /// refresh is posted to the UI thread because RefreshMonitorStatus changes the progress
        /// bar.
        /// </summary>
        private void OnConnectionChanged(object sender, ConnectionChangedEventArgs e)
        {
            if (e.IsConnected())
            {
                ThreadHelper.RunOnUiThread(base.Activity, RefreshAfterConnect);
            }
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu(menu, inflater);
            // Adds this fragment's menu items on top of those the base class adds.
            inflater.Inflate(2131492876, menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            try
            {
                int itemId = item.ItemId;
                // This item opens the readiness-standard chooser.
                if (itemId == 2131230950)
                {
                    ShowReadinessStandardDialog();
                    return true;
                }

                // This item refreshes the status when connected. Without a connection it shows a
                // long toast instead of reading.
                if (itemId == 2131230951)
                {
                    if (AppCore.Clock.GetConnection().IsConnected())
                    {
                        RefreshMonitorStatus();
                    }
                    else
                    {
                        Toast.MakeText(base.Activity, Strings.ConnectionRequiredToReadDataMessage, ToastLength.Long).Show();
                    }

                    return true;
                }

                return base.OnOptionsItemSelected(item);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }

            // Reached only after an exception was logged, reporting the item as not handled.
            return false;
        }

        /// <summary>
        /// Runs on a pool thread. monitorStatus is captured by the delegate and stays null if the
        /// read throws, so the finally block then clears the list.
        /// </summary>
        private void LoadMonitorStatus()
        {
            MonitorStatus monitorStatus = null;
            try
            {
                VehicleConnector.ExecuteWithNoDataRetry(true, delegate
                {
                    monitorStatus = AppCore.Clock.GetDiagnostics().ReadMonitorStatus();
                });
            }
            catch (Exception ex)
            {
                // A detached fragment has no activity to show an error on, so the exception is
                // only logged in that case.
                if (!IsDetached)
                {
                    AppCore.ErrorReporter.ShowErrorOnActivity(base.Activity, ex);
                }
                else
                {
                    AppCore.ErrorReporter.LogException(ex);
                }
            }
            finally
            {
                // Runs whether or not the read succeeded, posting the list update and progress-bar
                // reset to the UI thread.
                ThreadHelper.RunOnUiThread(base.Activity, delegate
                {
                    // Checked again on the UI thread because the fragment may have been detached
                    // while the read was running.
                    if (!IsDetached)
                    {
                        try
                        {
                            this.ShowMonitorStatus(monitorStatus);
                        }
                        catch (Exception ex2)
                        {
                            AppCore.ErrorReporter.LogException(ex2);
                        }
                        finally
                        {
                            // The progress bar is hidden even if building the list throws.
                            this.progressBar.Visibility = ViewStates.Invisible;
                        }
                    }
                });
            }
        }

        /// <summary>
        /// Exceptions from refreshing are caught and logged here, inside the callback that
        /// OnConnectionChanged posts to the UI thread.
        /// </summary>
        private void RefreshAfterConnect()
        {
            try
            {
                RefreshMonitorStatus();
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }
    }
}
