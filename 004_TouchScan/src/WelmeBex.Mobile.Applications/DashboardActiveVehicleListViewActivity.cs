/*
 * Lists the dashboards of the active vehicle in an editable list and keeps their order and
 * visibility in step with the dashboard pages. Each operation follows one pattern: a spinner
 * dialog is shown on the UI thread, the work runs in the background, and the result is posted back
 * to the UI thread where the dialog is dismissed in a finally block; if the background work fails,
 * the dialog is dismissed and the exception rethrown. OnResume reloads the list for the current
 * active vehicle. Going back, copying dashboards and ReloadDashboards first push the list's order
 * and visibility through ShowUpdateDashboardProgressDialog, then finish, open the selector or
 * reload.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Views;
using App.Helpers;
using DashboardEntries;
using Dashboards;
using ItemModels;
using WelmeBex.Resources.General;
using Sensors;
using Services;
using Summaries;

namespace WelmeBex.Mobile.Applications
{
    [Android.Runtime.Register("davlva")]
    [Android.App.Activity(Label = "")]
	public partial class DashboardActiveVehicleListViewActivity : CommonActivity, IDashboardReloader
	{
        private EditableListView _dashboardActiveVehicleListView;
        /// <summary>
        /// Guards LoadDashboardInformationFromDB so repeated taps while a dashboard is being
        /// created start only one creation.
        /// </summary>
        private bool _loadDashboardActiveVehicleInProgress;
        /// <summary>
        /// The copy-and-link item, kept so its enabled state can be changed after the menu is
        /// built.
        /// </summary>
        private IMenuItem _menuItemReload;
        private Vehicle _dbVehicle;
        /// <summary>
        /// Created on the first reload and reused afterwards; null until then.
        /// </summary>
        private davla _DashboardActiveVehicles;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);

                SetContentView(Resource.Layout.EditableListViewLayout);
                _dashboardActiveVehicleListView = FindViewById<EditableListView>(Resource.Id.EditableListView);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        public override bool OnPrepareOptionsMenu(IMenu menu)
		{
			// The active vehicle is read again each time the menu is prepared.
			_dbVehicle = AppCore.ConnectionService.GetActiveVehicle();

			ThreadHelper.RunInBackground(() =>
			{
				// All stored vehicles except the active one; DashboardService then groups their
				// dashboards against the active vehicle.
				var otherVehicles = DashboardRepository.GetVehicles();
				otherVehicles.Remove(_dbVehicle);

				var otherVehicleDashboards = DashboardService.GetDashboardsGroupedByVehicle(otherVehicles, _dbVehicle);

				var wasEnabled = _menuItemReloadEnabled;
				// Enabled only when some other vehicle has dashboards that could be copied; a
				// count of 0 disables it.
				_menuItemReloadEnabled = otherVehicleDashboards.Count > 0;

				// The UI is touched only when the state flips, so repeated menu preparation posts
				// nothing when nothing changed.
				if (wasEnabled != _menuItemReloadEnabled)
				{
					ThreadHelper.PostToUiThreadGuarded(ShowReloadMenuItem);
				}
			});

            // Returns true at once so the menu is shown while the check still runs.
            return true;
        }

		public override bool OnCreateOptionsMenu(IMenu menu)
        {
            try
            {
                base.OnCreateOptionsMenu(menu);

                var inflater = new MenuInflater(this);
                inflater.Inflate(Resource.Menu.ActiveVehicleDashboardMenu, menu);

                // Stored so the background check in OnPrepareOptionsMenu can later enable or
                // disable it.
                _menuItemReload = menu.FindItem(Resource.Id.ActiveVehicleDashboardMenuMenu_CopyAndLinkDashboards);

                return true;
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }

            // Reached only after an exception; returning false tells Android not to show the menu.
            return false;
        }

        public override void OnBackPressed()
        {
            try
            {
                // Base is not called: Finish runs only after the update pass completes on the UI
                // thread, so the current order and visibility are applied before the screen
                // closes. If the update throws, the screen stays open.
                ShowUpdateDashboardProgressDialog(Strings.UpdatingDashboardsEllipsisText, Finish);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            try
            {
                switch (item.ItemId)
                {
                    case Resource.Id.ActiveVehicleDashboardMenuMenu_AddEmptyDashboard:
                        // Adds a new dashboard built from a template, with no update pass.
                        LoadDashboardInformationFromDB();
                        return true;

                    case Resource.Id.ActiveVehicleDashboardMenuMenu_CopyAndLinkDashboards:
                        // The current order is applied before the selector activity is opened.
                        ShowUpdateDashboardProgressDialog(Strings.UpdatingDashboardsEllipsisText, OnMenuItemAddSelected);
                        return true;
                }

                return base.OnOptionsItemSelected(item);
            }
            catch (Exception ex)
            {
                // Unlike the other handlers, errors here are shown to the user rather than only
                // logged.
                AppCore.ErrorReporter.ShowErrorOnActivity(this, ex);
            }
            
            return false;
        }

		protected override void OnResume()
		{
			try
			{
				base.OnResume();

				_dbVehicle = AppCore.ConnectionService.GetActiveVehicle();
				// Null: nothing extra runs after the list is refreshed.
				ReloadDashboardInformationFromDBToAdapter(null);
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
		}

        protected override void OnPause()
        {
            try
            {
                base.OnPause();
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        private void SetDashboardInformationVisibility(Vehicle vehicle)
        {
            // Only VehicleSummary rows are taken from the adapter; the query is deferred, so the
            // rows are read when ToList runs below.
            var dashboardInformationEnumerable = ((IEnumerable<object>)((EditableListAdapter<VehicleSummary>)_DashboardActiveVehicles).Items).Where(d => d is VehicleSummary).Select(d => d as VehicleSummary);
            DashboardService.GetDashboardInformation(vehicle);

            var visibilityList = dashboardInformationEnumerable.Select(d => new VehicleDetails
            {
                Id = d.Id,
                Name = d.Name,
                VehicleProfileId = d.VehicleProfileId,
                ShowInLive = d.ShowInLive,
                ShowInLog = d.ShowInLog

            }).ToList();

			// Passes the rows in their list order, each with its ShowInLive and ShowInLog flags.
			AppCore.ItemBinder.ApplyDashboardOrder(visibilityList);
		}

        private void OnMenuItemAddSelected()
        {
            // Opened only as the foreground step of an update pass.
            var addItemsActivityIntent = new Intent(this, typeof(DashboardSelectorListViewActivity));
            StartActivity(addItemsActivityIntent);
        }

        private void LoadDashboardInformationFromDB()
        {
            if (!_loadDashboardActiveVehicleInProgress)
            {
                _loadDashboardActiveVehicleInProgress = true;

                var progressDialogue = DialogHelper.ShowProgressDialog(this, Strings.AddingEllipsisText, "", ProgressDialog.ProgressStyle.Spinner);

                VehicleSummary dashboardInformation = null;

                ThreadHelper.RunInBackground(() =>
                {
                    try
                    {
                        // Creation runs off the UI thread; the new summary is handed to the posted
                        // UI step through the out variable.
                        AppCore.ItemBinder.CreateDashboardFromTemplate(_dbVehicle, out dashboardInformation);
                    }
                    catch (Exception)
                    {
                        ThreadHelper.PostToUiThreadGuarded(() =>
                        {
                            DialogHelper.DismissDialog(progressDialogue);
                        });

                        throw;
                    }

                    ThreadHelper.PostToUiThreadGuarded(() =>
                    {
                        try
                        {
                            _DashboardActiveVehicles.AddDashboard(dashboardInformation);
                            _DashboardActiveVehicles.NotifyDataSetChanged();
                            // Scrolls to the last row, where the new dashboard was appended; with
                            // 5 dashboards in the adapter that is position 4.
                            _dashboardActiveVehicleListView.SmoothScrollToPosition(_DashboardActiveVehicles.Count - 1);

                            // Cleared only once the row is in place, so another add can then
                            // start.
                            _loadDashboardActiveVehicleInProgress = false;
                        }
                        finally
                        {
                            DialogHelper.DismissDialog(progressDialogue);
                        }
                    });
                });
            }
        }

        private void ReloadDashboardInformationFromDBToAdapter(Action foregroundAction)
        {
            // The reload has its own spinner, separate from any update dialog shown by the caller.
            var progressDialogue = DialogHelper.ShowProgressDialog(this, Strings.LoadingEllipsis, "", ProgressDialog.ProgressStyle.Spinner);

            IList<VehicleSummary> dashboardActiveVehicles = null;

            ThreadHelper.RunInBackground(() =>
            {
                try
                {
                    // Fetched off the UI thread; the list is captured by the posted UI step.
                    dashboardActiveVehicles = DashboardService.GetDashboardInformation(_dbVehicle);
                }
                catch (Exception)
                {
                    ThreadHelper.PostToUiThreadGuarded(() =>
                    {
                        DialogHelper.DismissDialog(progressDialogue);
                    });

                    throw;
                }

                ThreadHelper.PostToUiThreadGuarded(() =>
                {
                    try
                    {
                        if (_DashboardActiveVehicles == null)
                        {
                            // The first load builds the adapter with this activity as both context
                            // and reloader, and attaches it to the list view.
                            _DashboardActiveVehicles = new davla(this, Resource.Layout.EditableActiveVehicleRow, dashboardActiveVehicles, _dbVehicle, this);
                            _dashboardActiveVehicleListView.Adapter = _DashboardActiveVehicles;
                        }
                        else
                        {
                            // Later loads reuse the adapter and hand it the new rows and the
                            // current vehicle.
                            _DashboardActiveVehicles.ResetDashboards(dashboardActiveVehicles);
                            _DashboardActiveVehicles.Items = _dbVehicle;
                        }

                        _DashboardActiveVehicles.NotifyDataSetChanged();
                        // Runs after the data-change notice, so a scroll sees the new row count.
                        foregroundAction?.Invoke();
                    }
                    finally
                    {
                        DialogHelper.DismissDialog(progressDialogue);
                    }
                });
            });
        }

        public void ReloadDashboards(bool scrollToBottom)
        {
            // Three steps run in order: the update pass, then a reload from storage, then an
            // optional scroll to the last row.
            ShowUpdateDashboardProgressDialog(Strings.UpdatingDashboardsEllipsisText, () =>
            {
                ReloadDashboardInformationFromDBToAdapter(() =>
                {
                    if (scrollToBottom)
                    {
                        _dashboardActiveVehicleListView.SmoothScrollToPosition(_DashboardActiveVehicles.Count - 1);
                    }
                });
            });
        }

        private void ShowUpdateDashboardProgressDialog(string title, Action foregroundAction)
        {
            Android.App.AlertDialog progressDialogue = null;

            // Without a foreground action no dialog is shown, and nothing is posted back after the
            // background work.
            if (foregroundAction != null)
            {
                progressDialogue = DialogHelper.ShowProgressDialog(this, title, "", ProgressDialog.ProgressStyle.Spinner);
            }

            // The dashboard collection is read on the calling thread and passed to the background
            // step as its argument.
            ReadOnlyCollection<DashboardPanel> items = AppCore.ItemBinder.Dashboards;

            ThreadHelper.RunInBackground((ReadOnlyCollection<DashboardPanel> dashboards) =>
            {
                try
                {
                    SetDashboardInformationVisibility(_dbVehicle);

                    // The page to show is the one whose file name matches the last dashboard key
                    // in the connection preferences.
                    var selectedDashboard = AppCore.ItemBinder.FindDashboardByFileName(dashboards, AppCore.Preferences.ConnectionPreferences.LastDashboardKey);
                    // -1 when no dashboard matches that key; that value is passed to SelectPage as
                    // is.
                    var indexOfActiveVehicleGroupingInSelectedDashboard = selectedDashboard != null ? AppCore.ItemBinder.IndexOfDashboard(dashboards, selectedDashboard) : -1;

                    AppCore.ItemBinder.SelectPage(indexOfActiveVehicleGroupingInSelectedDashboard);
                }
                catch (Exception)
                {
                    if (foregroundAction != null)
                    {
                        ThreadHelper.PostToUiThreadGuarded(() =>
                        {
                            DialogHelper.DismissDialog(progressDialogue);
                        });
                    }

                    throw;
                }

                if (foregroundAction != null)
                {
                    ThreadHelper.PostToUiThreadGuarded(() =>
                    {
                        try
                        {
                            // Runs on the UI thread after the background work succeeds; the dialog
                            // is dismissed even if it throws.
                            foregroundAction();
                        }
                        finally
                        {
                            DialogHelper.DismissDialog(progressDialogue);
                        }
                    });
                }
            }, items);
        }
    }
}
