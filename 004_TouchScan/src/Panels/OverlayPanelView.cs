/*
 * Shows a live timing panel for speed runs, with one grid row per tracked milestone, and ties it
 * to a DeltaSpeedManager that reports progress through events. InitializeViews inflates the
 * layout, binds the buttons and rows, creates the tracker, and starts a background check for saved
 * results. Tracker events arrive in handlers that post their view changes to the UI thread, while
 * saving results and looking up vehicles run in the background. The field currentStage is shared
 * between the completion and elapsed-time handlers and decides which row shows the running time.
 * Dispose unhooks and disposes the tracker before removing the views.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using App.Helpers;
using App.Localization;
using ApplicationModel;
using ItemModels;
using WelmeBex.Mobile.Applications.Performance;
using WelmeBex.Resources.General;
using Sensors;
using System;
using System.Collections.Generic;
using WelmeBex.Mobile.Applications;

namespace Panels
{
    /// <summary>
    /// Registers the class with the Android runtime under the given Java name so layouts and the
    /// runtime can create it.
    /// </summary>
    [Android.Runtime.Register("qmmv")]
    internal class OverlayPanelView : StatusPanelBase
    {
        /// <summary>
        /// Composite format filled in UpdateDeltaText with the start speed, the finish speed and
        /// StatusText, in that order.
        /// </summary>
        static readonly string deltaSpeedFormatString = StringTable.DecodeText060();

        TextView timeText;
        TextView speedText;
        Dictionary<PerformanceFeatureRows, PerformanceFeatureGridRow> featureRows = new Dictionary<PerformanceFeatureRows, PerformanceFeatureGridRow>();
        /// <summary>
        /// Row that receives running elapsed times; RefreshStatus sets it to QuarterMile and each
        /// completed milestone moves it.
        /// </summary>
        PerformanceFeatureRows currentStage;
        DeltaSpeedManager speedTracker;

        public OverlayPanelView(Context context)
            : base(context)
        {
            featureRows ??= new Dictionary<PerformanceFeatureRows, PerformanceFeatureGridRow>();
        }

        public OverlayPanelView(Context context, IAttributeSet attrs)
            : base(context, attrs)
        {
            featureRows ??= new Dictionary<PerformanceFeatureRows, PerformanceFeatureGridRow>();
        }

        public OverlayPanelView(Context context, IAttributeSet attrs, int defStyle)
            : base(context, attrs, defStyle)
        {
            featureRows ??= new Dictionary<PerformanceFeatureRows, PerformanceFeatureGridRow>();
        }

        /// <summary>
        /// Constructor the Android runtime uses when wrapping an existing Java instance; the handle
        /// and its ownership pass straight to the base class.
        /// </summary>
        protected OverlayPanelView(IntPtr l, JniHandleOwnership m)
            : base(l, m)
        {
            featureRows ??= new Dictionary<PerformanceFeatureRows, PerformanceFeatureGridRow>();
        }

        /// <summary>
        /// The order matters: GetControls fills featureRows and the button fields before the
        /// tracker is created and RefreshStatus walks the rows.
        /// </summary>
        internal override void InitializeViews()
        {
            base.InitializeViews();

            // Inflated with attachToRoot false, so the layout is added only through the
            // LinearLayout wrapper below.
            View layout =
                ((LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService))
                .Inflate(Resource.Layout.QuarterMileMainView, this, false);

            ContentLayout = new LinearLayout(Context);
            ContentLayout.AddView(layout);

            AddView(ContentLayout);

            GetControls();
            InstantiateFeatureDependencies();
            SetupControlHandlers();

            RefreshStatus();
        }

        /// <summary>
        /// Turns tracking on, fills the delta text, and locks the start button until a later event
        /// or EnterIdleState re-enables it.
        /// </summary>
        internal void EnterRunState()
        {
            speedTracker.SetTrackingEnabled(true);
            UpdateDeltaText();
            SetButtonEnabled(ActionButton, false);
        }

        internal void EnterIdleState()
        {
            speedTracker.SetTrackingEnabled(false);
            SetButtonEnabled(ActionButton, true);
        }

        /// <summary>
        /// Returns every row to its idle look: normal typeface in both columns (index 0 title,
        /// index 1 value), placeholder text in the value column, then the row's own Reset.
        /// </summary>
        protected override void RefreshStatus()
        {
            currentStage = PerformanceFeatureRows.QuarterMile;
            foreach (var kvp in featureRows)
            {
                kvp.Value.ColumnTextViews[1].Typeface = Typeface.Default;
                kvp.Value.ColumnTextViews[0].Typeface = Typeface.Default;
                kvp.Value.ColumnTextViews[1].Text = Strings.PerformanceTimePlaceholderText;
                kvp.Value.Reset();
            }
        }

        /// <summary>
        /// Base disposal runs first, then the tracker is unhooked and the child views are removed;
        /// any exception is logged and not rethrown.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            try
            {
                base.Dispose(disposing);

                DisposeGpsStatusFinder();
                RemoveAllViews();
            }
            catch (Exception e)
            {
                AppCore.ErrorReporter.LogException(e);
            }
        }

        void GetControls()
        {
            // The button fields keep their roles as bound here: speedText opens the results screen
            // and timeText raises DeltaSpeedChanged.
            ActionButton = FindViewById<TextView>(Resource.Id.QuarterMileMainView_StartButton);

            speedText = FindViewById<TextView>(Resource.Id.QuarterMileMainView_ResultsButton);

            timeText = FindViewById<TextView>(Resource.Id.QuarterMileMainView_DeltaSpeedButton);

            // The results button starts disabled and is enabled only after CheckForSavedResults
            // finds stored results or a run is saved.
            SetButtonEnabled(speedText, false);
            SetButtonEnabled(ActionButton, false);
            SetButtonEnabled(timeText, true);

            // Event handlers
            ActionButton.Click += HandleButtonClick;
            speedText.Click += SpeedText_Click;
            timeText.Click += TimeText_Click;

            StatusLabel = FindViewById<TextView>(Resource.Id.QuarterMileMainView_StatusTextView);

            // One density-independent pixel converted to pixels, passed to every row as its column
            // weight.
            int columnWeight = DpToPixels(1f);
            TextView title, time;

            title = FindViewById<TextView>(Resource.Id.QuarterMileMainView_SixtyFeetTextLabel);
            title.Text = WelmeBex.Resources.ResourceUtilities.GetDescription(PerformanceFeatureRows.SpeedStart);
            time = FindViewById<TextView>(Resource.Id.QuarterMileMainView_SixtyFeetValueLabel);
            // Dictionary.Add throws on a duplicate key, so GetControls must run only once per
            // instance.
            featureRows.Add(PerformanceFeatureRows.SpeedStart, new PerformanceFeatureGridRow(title, time, columnWeight));

            title = FindViewById<TextView>(Resource.Id.QuarterMileMainView_ThreeHundredThirtyFeetTextLabel);
            title.Text = WelmeBex.Resources.ResourceUtilities.GetDescription(PerformanceFeatureRows.SpeedFinish);
            time = FindViewById<TextView>(Resource.Id.QuarterMileMainView_ThreeHundredThirtyFeetValueLabel);
            featureRows.Add(PerformanceFeatureRows.SpeedFinish, new PerformanceFeatureGridRow(title, time, columnWeight));

            title = FindViewById<TextView>(Resource.Id.QuarterMileMainView_EighthMileTextLabel);
            title.Text = WelmeBex.Resources.ResourceUtilities.GetDescription(PerformanceFeatureRows.SpeedChange);
            time = FindViewById<TextView>(Resource.Id.QuarterMileMainView_EighthMileValueLabel);
            featureRows.Add(PerformanceFeatureRows.SpeedChange, new PerformanceFeatureGridRow(title, time, columnWeight));

            title = FindViewById<TextView>(Resource.Id.QuarterMileMainView_ThousandFeetTextLabel);
            title.Text = WelmeBex.Resources.ResourceUtilities.GetDescription(PerformanceFeatureRows.FourHundredMeters);
            time = FindViewById<TextView>(Resource.Id.QuarterMileMainView_ThousandFeetValueLabel);
            featureRows.Add(PerformanceFeatureRows.FourHundredMeters, new PerformanceFeatureGridRow(title, time, columnWeight));

            title = FindViewById<TextView>(Resource.Id.QuarterMileMainView_QuarterMileTextLabel);
            title.Text = WelmeBex.Resources.ResourceUtilities.GetDescription(PerformanceFeatureRows.QuarterMile);
            time = FindViewById<TextView>(Resource.Id.QuarterMileMainView_QuarterMileValueLabel);
            featureRows.Add(PerformanceFeatureRows.QuarterMile, new PerformanceFeatureGridRow(title, time, columnWeight));
        }

        /// <summary>
        /// The tracker is created and subscribed only when none exists, so repeated calls do not
        /// attach handlers twice; the status text is refreshed on every call.
        /// </summary>
        void InstantiateFeatureDependencies()
        {
            if (speedTracker == null)
            {
                speedTracker = new DeltaSpeedManager(
                    AppCore.ApplicationContext,
                    AppCore.Clock,
                    AppCore.LocationTracker,
                    AppCore.ErrorReporter);

                speedTracker.ElapsedTimeUpdated += OnElapsedTimeUpdated;
                speedTracker.PerformanceFeatureCompleted += OnFeatureCompleted;

                speedTracker.TrackingReset += OnTrackingReset;
                speedTracker.TrackingStateChanged += OnTrackingStateChanged;

                speedTracker.StatusChanged += DispatchStatusChange;
            }

            UpdateStatusText(speedTracker.Status);
        }

        /// <summary>
        /// The field is cleared before unsubscribing, so any later use of speedTracker sees null
        /// rather than a tracker that is being disposed.
        /// </summary>
        void DisposeGpsStatusFinder()
        {
            DeltaSpeedManager tmp = speedTracker;
            speedTracker = null;

            if (tmp != null)
            {
                tmp.ElapsedTimeUpdated -= OnElapsedTimeUpdated;
                tmp.PerformanceFeatureCompleted -= OnFeatureCompleted;

                tmp.TrackingReset -= OnTrackingReset;
                tmp.TrackingStateChanged -= OnTrackingStateChanged;

                tmp.StatusChanged -= DispatchStatusChange;

                // Disposed only after every handler is detached, so no event can reach this view
                // during or after disposal.
                tmp.Dispose();
            }
        }

        /// <summary>
        /// The distance argument is not used; only the feature and time reach the UI, and they are
        /// posted to the UI thread before any view is changed.
        /// </summary>
        void OnPerformanceFeatureCompleted(PerformanceFeatureRows performanceFeature, double elapsedSeconds, double distance)
        {
            ThreadHelper.PostToUiThreadGuarded(
                () => UpdatePerformanceFeature(performanceFeature, elapsedSeconds));
        }

        /// <summary>
        /// Writes the running time into the value column of the currentStage row; if that stage has
        /// no row, nothing is shown.
        /// </summary>
        void UpdateElapsedTime(double elapsedSeconds)
        {
            string elapsed7LessString = string.Format(Strings.PerformanceTimeFormatString, elapsedSeconds);

            if (featureRows.TryGetValue(currentStage, out PerformanceFeatureGridRow row))
                row.ColumnTextViews[1].Text = elapsed7LessString;
        }

        void UpdatePerformanceFeature(PerformanceFeatureRows performanceFeature, double elapsedSeconds)
        {
            // Relies on the enum's numeric order: the next running time goes to the value one
            // below the finished feature. If that value is not a key in featureRows,
            // UpdateElapsedTime finds no row and shows nothing.
            currentStage = performanceFeature - 1;

            if (featureRows.TryGetValue(performanceFeature, out PerformanceFeatureGridRow gridRow))
            {
                gridRow.ColumnTextViews[1].Typeface = Typeface.DefaultBold;
                gridRow.ColumnTextViews[0].Typeface = Typeface.DefaultBold;
                gridRow.ColumnTextViews[1].Text = string.Format(Strings.PerformanceTimeFormatString, elapsedSeconds);
                // Alpha 85 of 255 gives a light blue highlight at about one-third opacity.
                gridRow.BackgroundColor = Color.Argb(85, 130, 195, 255);
            }
        }

        /// <summary>
        /// Only queues CheckForSavedResults on a background thread, keeping the store lookup off
        /// the UI thread.
        /// </summary>
        void SetupControlHandlers()
        {
            ThreadHelper.RunInBackground(
                () => CheckForSavedResults());
        }

        void UpdateDeltaText()
        {
            string deltaSpeedTestString = string.Format(
                deltaSpeedFormatString,
                AppCore.Preferences.ConnectionPreferences.DeltaSpeedStartSpeed,
                AppCore.Preferences.ConnectionPreferences.DeltaSpeedFinishSpeed,
                StatusText);

            timeText.Text = deltaSpeedTestString;
        }

        internal event EventHandler DeltaSpeedChanged;
        /// <summary>
        /// Copying the delegate to a local means a handler removed between the null check and the
        /// call cannot cause a null invocation.
        /// </summary>
        protected void OnDeltaSpeedChanged(EventArgs e)
        {
            EventHandler handler = DeltaSpeedChanged;
            handler?.Invoke(this, e);
        }
        void TimeText_Click(object sender, EventArgs e)
        {
            try
            {
                // Exceptions thrown by subscribers are logged here and not passed on to the click
                // dispatcher.
                OnDeltaSpeedChanged(EventArgs.Empty);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        void SpeedText_Click(object sender, EventArgs e)
        {
            try
            {
                Intent intent = new Intent(this.Context, typeof(QuarterMileResultsActivity));
                this.Context.StartActivity(intent);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// The base handler runs before tracking is enabled; if either one throws, the error is
        /// logged and tracking may be left off.
        /// </summary>
        protected override void HandleButtonClick(object sender, EventArgs e)
        {
            try
            {
                base.HandleButtonClick(sender, e);

                speedTracker.SetTrackingEnabled(true);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        void OnElapsedTimeUpdated(object sender, ElapsedTimeEventArgs e)
        {
            ThreadHelper.PostToUiThreadGuarded(
                () => UpdateElapsedTime(e.ElapsedSeconds));
        }

        /// <summary>
        /// A completed run is saved on a background thread. Any other state change re-checks saved
        /// results, clears the rows and re-enables the start button.
        /// </summary>
        void OnTrackingStateChanged(object sender, TrackingStateChangedEventArgs e)
        {
            try
            {
                if (e.IsCompleted)
                {
                    ThreadHelper.RunInBackground(
                        () => FinishRoutine(e));
                }
                else
                {
                    SetupControlHandlers();

                    ThreadHelper.PostToUiThreadGuarded(() =>
                    {
                        RefreshStatus();
                        SetButtonEnabled(ActionButton, true);
                    });
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// With no active vehicle nothing is saved and only the start button is re-enabled, so the
        /// results button keeps its current state.
        /// </summary>
        void FinishRoutine(TrackingStateChangedEventArgs e)
        {
            Vehicle vehicle = AppCore.ConnectionService.GetActiveVehicle();

            if (vehicle == null)
            {
                ThreadHelper.PostToUiThreadGuarded(
                    () => SetButtonEnabled(ActionButton, true));
                return;
            }

            // The samples from the event are stored under the vehicle's id, together with the
            // current StatusText.
            PerformanceResultStore.SaveResults(new PerformanceRunResult(
                e.SpeedSamples,
                e.LocationSamples,
                vehicle.GetId(),
                StatusText));

            // Posted only after SaveResults returns, so the results button is enabled only once
            // there is something to show.
            ThreadHelper.PostToUiThreadGuarded(
                () => FinallyDone());
        }

        void OnTrackingReset(object sender, EventArgs e)
        {
            ThreadHelper.PostToUiThreadGuarded(
                () => ResetComponents());
        }

        void FinallyDone()
        {
            SetButtonEnabled(speedText, true);
            SetButtonEnabled(ActionButton, true);
        }

        /// <summary>
        /// Disables the results button without re-running CheckForSavedResults, so results saved
        /// earlier stay unreachable until a later state change.
        /// </summary>
        void ResetComponents()
        {
            RefreshStatus();
            SetButtonEnabled(speedText, false);
        }

        /// <summary>
        /// Runs off the UI thread; it can only enable the results button and never disables it.
        /// </summary>
        void CheckForSavedResults()
        {
            Vehicle vehicle = AppCore.ConnectionService.GetActiveVehicle();

            if (vehicle != null && PerformanceResultStore.HasResults(vehicle.GetId()))
            {
                ThreadHelper.PostToUiThreadGuarded(
                    () => EnableResultsButton());
            }
        }

        void EnableResultsButton()
        {
            SetButtonEnabled(speedText, true);
        }

        /// <summary>
        /// Unpacks the event arguments; exceptions raised while posting the update are logged and
        /// not rethrown.
        /// </summary>
        void OnFeatureCompleted(object sender, PerformanceFeatureCompletedEventArgs e)
        {
            try
            {
                OnPerformanceFeatureCompleted(e.Feature, e.ElapsedSeconds, e.Distance);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }
    }
}
