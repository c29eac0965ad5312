/*
 * Shows a statistics list for a persisted set of loggable items and lets the user change that set.
 * On its first start the fragment loads the saved list on a background thread; if nothing is
 * saved, it seeds the list with two default keys. It then raises RequiredPIDsChanged and
 * RequiredSensorsChanged and builds the list adapter on the UI thread. The select-items menu
 * copies the list into _pendingItems and opens LoggableItemSelectionActivity with this fragment
 * stored as both its graph and logging configuration object. The SelectionContext callbacks edit
 * only that copy, and SaveConfiguration makes it current, saves it and rebuilds the rows. Sensor
 * value changes for listed keys update single rows on the UI thread, and full refreshes are
 * throttled while an adapter is connected.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using WelmeBex.Resources.General;
using WelmeBex.Mobile.Applications;
using Adapters;
using ApplicationModel;
using App.Helpers;
using Dashboards;
using ItemModels;

namespace App.Items
{
    using Strings = WelmeBex.Resources.General.Strings;

    [Android.Runtime.Register("pgsf")]
    class ConfigurationListFragment : AndroidX.Fragment.App.ListFragment, IPageListFragment, LoggableItemModel.ISensorReader, ConfigurationModel.SelectionContext, IStoreLoggingConfiguration
    {
        /// <summary>
        /// Working copy edited by the selection callbacks; it replaces _items only when
        /// SaveConfiguration runs.
        /// </summary>
        private PersistentItemList _pendingItems;
        /// <summary>
        /// Null until the first load finishes. It is swapped from background threads, so readers
        /// copy it to a local before checking and using it.
        /// </summary>
        private PersistentItemList _items;
        /// <summary>
        /// Limits how often the whole list is refreshed in response to sensor updates while
        /// connected.
        /// </summary>
        private readonly RateLimiter _refreshLimiter;
        /// <summary>
        /// Stops a second background load from starting while one is still running.
        /// </summary>
        private bool _loading;

        public ConfigurationListFragment()
        {
            _refreshLimiter = new RateLimiter(1000);
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            try
            {
                inflater.Inflate(Resource.Menu.PIDGridMenu, menu);
            }
            catch(Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }            
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return inflater.Inflate(Resource.Layout.PIDGrid, container, false);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            try
            {
                // Both handled commands return true; other items fall through to the base class.
                switch(item.ItemId)
                {
                    case Resource.Id.PIDGridMenu_SelectPIDsText:
                        HandleAddGraphButton();
                        return true;

                    case Resource.Id.PIDGridMenu_ResetMinMaxText:
                        ResetStatistics();
                        return true;
                }
                return base.OnOptionsItemSelected(item);
            }
            catch(Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
            // Reached only when handling threw; the exception is logged and the menu event reports
            // it unhandled.
            return false;
        }

        private void ResetStatistics()
        {
            // Runs off the UI thread; the list is refreshed later through HandleStatisticsReset
            // when the reset event arrives.
            ThreadHelper.RunInBackground(() => AppCore.Recorder.ResetAll());
        }


        public override void OnStart()
        {
            try
            {
                base.OnStart();
                // Each registration here is undone in OnStop, so the handlers are active only
                // while the fragment is started.
                AppCore.ApplicationContext.AddSensorValueChangedHandler(HandleRegisteredSensorPropertyChanged);
                AppCore.ApplicationContext.AddStatisticsResetHandler(HandleStatisticsReset);
                AppCore.Clock.GetConnection().AddConnectionChangedHandler(AdapterOnConnectedHandler);
                AppCore.ApplicationContext.RegisterPageListFragment(this);
                SensorListener.Instance.AddSensorReader(this);
                // The list is loaded only on the first start; later starts keep the list already
                // in memory.
                if (_items == null)
                {
                    LoadData();
                }
            }
            catch(Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }            
        }

        public override void OnStop()
        {
            try
            {                
                AppCore.ApplicationContext.RemoveSensorValueChangedHandler(HandleRegisteredSensorPropertyChanged);
                AppCore.ApplicationContext.RemoveStatisticsResetHandler(HandleStatisticsReset);
                AppCore.Clock.GetConnection().RemoveConnectionChangedHandler(AdapterOnConnectedHandler);
                AppCore.ApplicationContext.UnregisterPageListFragment(this);
                SensorListener.Instance.UnRegisterSensorReader(this);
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

        private void LoadData()
        {
            if(!_loading)
            {
                _loading = true;
                // The dialog is created on the calling thread and is dismissed and disposed only
                // inside the UI-thread callback posted below.
                ProgressDialog progressDialog = DialogHelper.ShowProgressDialog(Activity, Strings.LoadingConfigurationCaption, "", ProgressDialog.ProgressStyle.Spinner);
                ThreadHelper.RunInBackground(() =>
                {
                    PersistentItemList items = new PersistentItemList(AppCore.DocumentsDirectory);
                    try
                    {
                        // A false result from Load starts the list with the first and second
                        // default keys.
                        if (!items.Load())
                        {
                            items.AddItem(new KeyedItem(ItemKey.GetKnownKeys().FirstDefaultKey));
                            items.AddItem(new KeyedItem(ItemKey.GetKnownKeys().SecondDefaultKey));
                        }
                        // Assigned before the events are raised so that handlers reading
                        // RequiredPids and RequiredSensors see the new list.
                        _items = items;
                        RaiseRequiredPidsChanged(EventArgs.Empty);
                        RaiseRequiredSensorsChanged(EventArgs.Empty);
                    }
                    finally
                    {
                        // If Load or AddItem threw, the partly filled list is still stored, so
                        // _items is no longer null and later starts do not reload.
                        if (_items == null)
                        {
                            _items = items;
                        }
                        _loading = false;
                        ThreadHelper.PostToUiThreadGuarded(() =>
                        {
                            try
                            {
                                progressDialog.Dismiss();
                            }
                            catch
                            {
                            }
                            progressDialog.Dispose();
                            // The adapter is built and updates resumed only if the fragment still
                            // has an activity to build it against.
                            if (!IsDetached && Activity != null)
                            {
                                Configure();
                                AppCore.ApplicationContext.ResumeUpdates();
                            }
                        });
                    }
                });
            }            
        }

        /// <summary>
        /// Builds one row per KeyedItem that currently has data. For example, three keyed items of
        /// which one has no data give two rows. The first call creates the adapter, and later calls
        /// reload the existing one.
        /// </summary>
        private void Configure()
        {
            List<PriceGroupItem> rows = new List<PriceGroupItem>();
            PriceGroupAdapter adapter;
            foreach (LoggableItem item in _items)
            {
                KeyedItem keyedItem = item as KeyedItem;
                if (keyedItem != null && LoggableItemHelper.HasData(item))
                {
                    PriceGroupItem row = new PriceGroupItem(keyedItem.GetKey());
                    rows.Add(row);
                }
            }
            adapter = ListAdapter as PriceGroupAdapter;
            if (adapter == null)
            {
                ListAdapter = new PriceGroupAdapter(Activity, Resource.Layout.PIDStatisticsRow, rows);
                return;
            }
            adapter.ReloadItems(rows);
        }

        private void HandleAddGraphButton()
        {
            try
            {
                // Before loading finishes there is nothing to copy, so the user is told to wait
                // instead.
                if (_items == null)
                {
                    Toast.MakeText(Activity, Strings.ConfigurationLoadingPleaseWaitText, ToastLength.Long).Show();
                }
                else
                {
                    // A fresh copy is used so the selection screen can add or remove items without
                    // touching the live list until the user saves.
                    _pendingItems = new PersistentItemList(AppCore.DocumentsDirectory);
                    foreach (LoggableItem item in _items)
                    {
                        _pendingItems.AddItem(item);
                    }
                    Intent intent = new Intent(Activity, typeof(LoggableItemSelectionActivity));
                    Bundle extras = new Bundle();
                    extras.PutInt(LoggableItemSelectionActivity.PARAM_REQUEST_TYPE, 2);
                    extras.PutBoolean(LoggableItemSelectionActivity.PARAM_DASHBOARD_IS_BEING_CONFIGURED, false);
                    intent.PutExtra(LoggableItemSelectionActivity.INTENT_PARAM, extras);
                    // Both statics point at this fragment, so selection callbacks go to the
                    // SelectionContext methods and the save request goes to SaveConfiguration.
                    LoggableItemSelectionActivity.GraphConfigurationObject = this;
                    LoggableItemSelectionActivity.LoggingConfigurationObject = this;
                    Activity.StartActivity(intent);
                }
            }
            catch(Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Makes the pending list current and raises both change events before writing it to disk,
        /// so listeners switch at once. Save runs in the background, and the completion handler is
        /// called whether the save succeeded or failed. Configure runs right after the save is
        /// queued, without waiting for it.
        /// </summary>
        private void SaveRequiredPIDs(Action saveCompletedHandler)
        {
            _items = _pendingItems;
            RaiseRequiredPidsChanged(EventArgs.Empty);
            RaiseRequiredSensorsChanged(EventArgs.Empty);
            ThreadHelper.RunInBackground(() =>
            {
                try
                {
                    _items.Save();
                }
                catch(Exception ex)
                {
                    AppCore.ErrorReporter.ShowErrorOnActivity(Activity, ex);
                }
                finally
                {
                    if (saveCompletedHandler != null)
                    {
                        saveCompletedHandler();
                    }
                }
            });
            Configure();
        }

        private void RefreshAdapter()
        {
            // A detached fragment has no list to redraw, so the refresh is skipped.
            if(!this.IsDetached)
            {
                PriceGroupAdapter adapter = ListAdapter as PriceGroupAdapter;
                if(adapter != null)
                {
                    adapter.Refresh();
                }
            }
        }

        /// <summary>
        /// Statistics are fetched on the thread that raised the event, and only the adapter work is
        /// posted to the UI thread. Keys that are not in the current list are ignored.
        /// </summary>
        private void HandleRegisteredSensorPropertyChanged(object sender, SensorValueChangedEventArgs e)
        {
            try
            {
                PersistentItemList items = _items;
                if (items != null && items.Contains(e.GetItem().GetKey()))
                {
                    var statistics = AppCore.Recorder.GetStatistics(e.GetItem().GetKey());
                    ThreadHelper.PostToUiThreadGuarded(() =>
                    {
                        if (!IsDetached)
                        {
                            PriceGroupAdapter adapter = ListAdapter as PriceGroupAdapter;
                            if (adapter != null)
                            {
                                // A new row object carrying the latest value and statistics is
                                // handed to the adapter, which replaces the matching row.
                                PriceGroupItem row = new PriceGroupItem(e.GetItem().GetKey()) { Rate = e.GetItem(), Range = statistics };
                                adapter.UpdateItem(row);
                                // While disconnected every update refreshes the list; while
                                // connected a refresh happens only when the rate limiter grants
                                // one, so fast updates do not redraw on every value.
                                if (!AppCore.Clock.GetConnection().IsConnected() || _refreshLimiter.TryAcquire())
                                {
                                    RefreshAdapter();
                                }
                            }
                        }
                    });
                }
            }
            catch(Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        private void HandleStatisticsReset(object sender, StatisticsResetEventArgs e)
        {
            // The reset may be raised off the UI thread, so the refresh is posted to it.
            ThreadHelper.PostToUiThreadGuarded(RefreshAdapter);
        }

        private void AdapterOnConnectedHandler(object sender, EventArgs e)
        {
            try
            {
                // A change in connection state re-announces the required keys and sensors, so
                // listeners can request them again over the new connection.
                RaiseRequiredPidsChanged(EventArgs.Empty);
                RaiseRequiredSensorsChanged(EventArgs.Empty);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Returns the required pids for the dashboard. 
        /// </summary>
        public ItemKey[] RequiredPids
        {
            get
            {
                PersistentItemList items = _items;
                // Null, not an empty array, until the first load has set _items.
                return items == null ? null : items.GetKeys();
            }
        }

        public event EventHandler RequiredPIDsChanged;

        protected void RaiseRequiredPidsChanged(EventArgs e)
        {
            // The delegate is copied first so that a handler removed on another thread between the
            // check and the call cannot cause a null call.
            EventHandler handler = RequiredPIDsChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Returns the required sensors for the dashboard. 
        /// </summary>
        public LoggableItemModel.ItemRecord[] RequiredSensors
        {
            get
            {
                PersistentItemList items = _items;
                return items == null ? null : items.GetSensorItems(); 
            }
        }

        public event EventHandler RequiredSensorsChanged;

        protected void RaiseRequiredSensorsChanged(EventArgs e)
        {
            EventHandler handler = RequiredSensorsChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// These SelectionContext methods act only on _pendingItems, which HandleAddGraphButton
        /// creates before the selection activity is opened.
        /// </summary>
        public void SetSelected(LoggableItem item)
        {
            _pendingItems.AddItem(item);
        }

        public bool IsSelected(LoggableItem item)
        {
            return _pendingItems.Contains(item);
        }

        public void OnItemRemoved(LoggableItem item)
        {
            _pendingItems.RemoveItem(item);
        }

        public void OnReset()
        {
            _pendingItems.ClearItems();
        }

        /// <summary>
        /// Entry point for the selection activity's save request, reached through
        /// LoggingConfigurationObject.
        /// </summary>
        public void SaveConfiguration(Action saveCompletedHandler)
        {
            SaveRequiredPIDs(saveCompletedHandler);
        }
    }
}
