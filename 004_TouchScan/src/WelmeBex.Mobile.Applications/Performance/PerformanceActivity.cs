/*
 * Full-screen activity that shows gauge panels in a PanelHostLayout, writes each sensor value into
 * matching panels and redraws ready panels from a background loop. OnStart registers the activity
 * as the page list fragment and subscribes ScanStateChanged, and OnStop undoes both. OnResume
 * starts the redraw thread, and OnPause sets mStopQuery so the loop ends by itself. The panel list
 * is read by the event handler and the redraw thread, so both take pControl.SyncRoot. RequiredPids
 * gives the active panels' keys to the application context.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using ApplicationModel;
using App.Helpers;
using App.Items;
using App.Localization;
using Dashboards;
using ItemModels;
using Panels;
using WelmeBex.Resources.General;

namespace WelmeBex.Mobile.Applications.Performance
{
    [Activity(Label = "PerformanceActivity", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize)]
    public partial class PerformanceActivity : CommonFragmentActivity, IPageListFragment
    {
        private DialogManager mDialogManager;
        private LinearLayout mMiscItemHostArea;
        private PanelHostLayout mPerformanceSlotController;
        /// <summary>
        /// Volatile so that the redraw thread sees the write from OnPause without a stale cached
        /// value.
        /// </summary>
        private volatile bool mStopQuery;
        /// <summary>
        /// OnPause only drops this reference. The thread ends when it next checks mStopQuery.
        /// </summary>
        private System.Threading.Thread mQueryThread;

        /// <summary>
        /// Number of required PIDs. It is 0 both when the controller is missing and when no panel
        /// is active.
        /// </summary>
        private int mHowManyPidsToQuery
        {
            get
            {
                ItemKey[] pids = RequiredPids;
                return pids == null ? 0 : pids.Length;
            }
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                
                RequestWindowFeature(WindowFeatures.NoTitle);
                Window.AddFlags(WindowManagerFlags.Fullscreen | WindowManagerFlags.KeepScreenOn);   
                mDialogManager = new DialogManager(this);

                SetContentView(2131427508);
                mMiscItemHostArea = FindViewById<LinearLayout>(2131230989);
                mPerformanceSlotController = new PanelHostLayout(this);
                mPerformanceSlotController.AttachTo(this, mMiscItemHostArea);

                DialogHelper.ShowOkDialog(this, Strings.PerformanceWarningMessageText, Strings.WarningText, null);
            }
            catch (System.Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        protected override void OnStart()
        {
            try
            {
                AppCore.ApplicationContext.RegisterPageListFragment(this);
                AppCore.ApplicationContext.AddSensorValueChangedHandler(ScanStateChanged);
                AppCore.ApplicationContext.ResumeUpdates();
                AppCore.ErrorReporter.Attach(mDialogManager);
                // Read again on every start, so a preference changed elsewhere applies when the
                // activity returns.
                mPerformanceSlotController.Theme = AppCore.Preferences.ConnectionPreferences.DashboardGaugeSmoothing;
            }
            catch (System.Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
            finally
            {
                base.OnStart();
            }
        }

        protected override void OnStop()
        {
            try
            {
                AppCore.ApplicationContext.RemoveSensorValueChangedHandler(ScanStateChanged);
                AppCore.ApplicationContext.UnregisterPageListFragment(this);
                AppCore.ErrorReporter.Detach(mDialogManager);
            }
            catch (System.Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
            finally
            {
                base.OnStop();
            }
        }

        /// <summary>
        /// The flag is reset before the new thread starts, so the new loop does not exit at once.
        /// Required PIDs are refreshed after the thread starts.
        /// </summary>
        protected override void OnResume()
        {
            try
            {
                base.OnResume();
                mStopQuery = false;
                mQueryThread = new System.Threading.Thread(QueryECUThread);
                mQueryThread.IsBackground = true;
                mQueryThread.Start();
                AppCore.ApplicationContext.RefreshRequiredPids();
            }
            catch (System.Exception ex)
            {
                AppCore.ErrorReporter.ShowErrorOnActivity(this, ex);
            }
        }

        protected override void OnPause()
        {
            try
            {
                base.OnPause();
                mStopQuery = true;
                mQueryThread = null;
            }
            catch (System.Exception ex)
            {
                AppCore.ErrorReporter.ShowErrorOnActivity(this, ex);
            }
        }

        protected override void OnDestroy()
        {
            try
            {
                this.mDialogManager.Dispose();
                this.mDialogManager = null;
                this.mPerformanceSlotController.Detach();
            }
            catch (System.Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
            finally
            {
                base.OnDestroy();
                try
                {
                    // Any exception from the forced collection is ignored, so destruction still
                    // completes.
                    GC.Collect();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Waits 500 ms before the first pass. Each pass waits 60 ms as a base, or 180 ms when any
        /// PID is required. After the timer's Count passes 10, the average redraw time is added.
        /// For example, with PIDs and a 25 ms average, the wait is 205 ms. An exception is logged
        /// and the loop goes on.
        /// </summary>
        private void QueryECUThread()
        {
            var stopwatch1 = new PerformanceTimer(StringTable.DecodeText052());
            System.Threading.Thread.Sleep(500);
            while (!mStopQuery)
            {
                try
                {
                    int sleepTime = 60;
                    if (mHowManyPidsToQuery > 0)
                    {
                        sleepTime = sleepTime * 3;
                    }
                    PanelHostLayout pControl = mPerformanceSlotController;
                    if (pControl != null)
                    {            
                        if (mStopQuery)
                        {
                            break;
                        }

                        PanelBase[] itemsToRefresh = null;
                        lock (pControl.SyncRoot)
                        {
                            // The ready panels are copied under the lock, so the UI redraw works
                            // on an array and not on the live list.
                            itemsToRefresh = pControl.Panels.Where(ch => ch.IsReady()).ToArray();
                        }

                        if (stopwatch1.Count > 10)
                        {
                            sleepTime += (int)stopwatch1.AverageMilliseconds;
                        }

                        if (itemsToRefresh.Length > 0)
                        {
                            if (mStopQuery)
                            {
                                break;
                            }

                            // The stop flag is checked again inside the loop, so a pause that
                            // arrives during a redraw pass skips the remaining panels.
                            ThreadHelper.RunOnUiThreadGuarded(this, () =>
                            {
                                stopwatch1.Start();
                                foreach (PanelBase cl in itemsToRefresh)
                                {
                                    if (mStopQuery)
                                    {
                                        break;
                                    }
                    
                                    cl.Redraw();
                                }
                                stopwatch1.Stop();
                            });
                        }

                        if (mStopQuery)
                        {
                            break;
                        }
                    }
                    
                    System.Threading.Thread.Sleep(sleepTime);
                }
                catch (System.Exception ex)
                {
                    AppCore.ErrorReporter.LogException(ex);
                }
            }
        }

        /// <summary>
        /// Matches panels whose Source is a KeyedItem with the same key as the changed item. Panels
        /// with any other source are skipped. The LINQ query is lazy, so it is first evaluated
        /// inside the lock, when the foreach runs.
        /// </summary>
        private void ScanStateChanged(object sender, SensorValueChangedEventArgs e)
        {
            try
            {
                PanelHostLayout pControl = mPerformanceSlotController;
                if (pControl != null)
                {     
                    if (pControl.Panels.Count > 0)
                    {
                        var matchingItems = pControl.Panels.Select(ck => new { item = ck, pidLoggableItem = ck.Source as KeyedItem }).Where(ck => ck.pidLoggableItem != null).Where(ck => ck.pidLoggableItem.GetKey() == e.GetItem().GetKey()).Select(ck => ck.item);

                        double newValue = e.GetItem().GetValue();
                        lock (pControl.SyncRoot)
                        {
                            foreach (PanelBase item in matchingItems)
                            {
                                item.SetValue(newValue);
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Null when the controller is missing. Otherwise, the keys of the controller's active
        /// panels.
        /// </summary>
        public ItemKey[] RequiredPids
        {
            get
            {
                PanelHostLayout pControl = mPerformanceSlotController;
                if (pControl == null)
                {
                    return null;
                }
                return pControl.ActivePanels;
            }
        }

        public event EventHandler RequiredPIDsChanged;

        /// <summary>
        /// Copying the handler to a local means a subscriber removed on another thread cannot make
        /// the null check and the call disagree.
        /// </summary>
        protected void RaiseRequiredPIDsChanged(EventArgs e)
        {
            EventHandler handler = RequiredPIDsChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
