/*
 * Lets the user choose which dashboard panels are kept for the active vehicle. OnCreate records
 * the active vehicle in dashboardHandle. The first time OnResume finds no adapter, it loads the
 * vehicle list on a background thread behind a spinner, groups it with DashboardService and binds
 * a DashboardListAdapter on the UI thread. OnBackPressed reads that adapter's
 * DashboardPreferences, applies them through AppCore.ItemBinder in the background, then dismisses
 * the spinner and finishes. Each entry point catches and logs its own exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using App.Helpers;
using Dashboards;
using WelmeBex.Mobile.Applications;
using WelmeBex.Resources.General;
using Sensors;
using Services;

namespace WelmeBex.Mobile.Applications
{
    [Android.Runtime.Register("dslva")]
    [global::Android.App.ActivityAttribute(Label = "")]
    public partial class DashboardSelectorListViewActivity : CommonListActivity
    {
        private const int ListHeaderLayoutId = 2131427367;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                // OnCreate runs before OnResume, so the handle is already set when the background
                // load, the adapter and the ItemBinder calls read it.
                dashboardHandle = AppCore.ConnectionService.GetActiveVehicle();
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        protected override void OnResume()
        {
            try
            {
                base.OnResume();

                // Loading only happens while no adapter is bound, so later resumes of the same
                // activity keep the list and any unsaved selections instead of reloading.
                if (ListAdapter == null)
                {
                    var progressDialog = DialogHelper.ShowProgressDialog(this, Strings.LoadingEllipsis, "", ProgressDialog.ProgressStyle.Spinner);

                    ThreadHelper.RunInBackground(() =>
                    {
                        IList<Vehicle> dashboards;

                        try
                        {
                            dashboards = DashboardRepository.GetVehicles();

                            // The active vehicle is taken out of the list and passed separately to
                            // the grouping call; if it is not in the list, Remove returns false
                            // and the list is unchanged.
                            dashboards.Remove(dashboardHandle);
                            mPreferredDashboard = DashboardService.GetDashboardsGroupedByVehicle(dashboards, dashboardHandle);
                        }
                        catch (Exception)
                        {
                            // On a load failure the spinner is dismissed before the exception is
                            // rethrown, so the dialog does not stay open when the adapter is never
                            // built.
                            ThreadHelper.PostToUiThreadGuarded(() => DialogHelper.DismissDialog(progressDialog));

                            throw;
                        }

                        ThreadHelper.PostToUiThreadGuarded(delegate
                        {
                            try
                            {
                                // The finally dismisses the dialog even if building the adapter
                                // throws.
                                ListAdapter = new DashboardListAdapter(this, ListHeaderLayoutId, mPreferredDashboard, dashboardHandle);
                            }
                            finally
                            {
                                DialogHelper.DismissDialog(progressDialog);
                            }
                        }
                        );
                    }
                    );
                }
            }
            catch (Exception e)
            {
                AppCore.ErrorReporter.LogException(e);
            }
        }

        public override void OnBackPressed()
        {
            try
            {
                // Read on the UI thread before going to the background; if no DashboardListAdapter
                // is bound yet, nothing is saved but the activity still finishes.
                var listAdapter = ListView.Adapter as DashboardListAdapter;

                var progressDialog = DialogHelper.ShowProgressDialog(this, Strings.ApplyingChangesEllipsisText, "", ProgressDialog.ProgressStyle.Spinner);

                ThreadHelper.RunInBackground(() =>
                {
                    try
                    {
                        if (listAdapter != null)
                            SaveNewDashboardPreferences(listAdapter.DashboardPreferences);
                    }
                    catch (Exception)
                    {
                        ThreadHelper.PostToUiThreadGuarded(delegate
                        {
                            DialogHelper.DismissDialog(progressDialog);

                            Finish();
                        }
                        );

                        throw;
                    }

                    ThreadHelper.PostToUiThreadGuarded(delegate
                    {
                        DialogHelper.DismissDialog(progressDialog);

                        Finish();
                    }
                    );
                }
                );
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Applies each vehicle's panel list. Panels now marked Hidden are deleted, and panels
        /// marked Visible are written only when their CurrentState was not already Visible. For
        /// example, Selected=Visible with Current=Hidden is written, while Selected=Visible with
        /// Current=Visible is skipped. Both Where queries run lazily inside the helper loops, and
        /// both helpers use dashboardHandle.
        /// </summary>
        private void SaveNewDashboardPreferences(Dictionary<Vehicle, List<PanelState>> _dashboardPreferencesToSave)
        {
            foreach (KeyValuePair<Vehicle, List<PanelState>> savePair in _dashboardPreferencesToSave)
            {
                var prefsToDelete = savePair.Value.Where(x => x.SelectedState == ItemStatus.Hidden);
                var prefsToAddOrModify = savePair.Value.Where(x => x.SelectedState == ItemStatus.Visible && x.CurrentState != ItemStatus.Visible);

                DeletePreferences(prefsToDelete);
                UpdatePreferences(prefsToAddOrModify);
            }
        }

        private void DeletePreferences(IEnumerable<PanelState> _preferencesToDelete)
        {
            foreach (PanelState pref in _preferencesToDelete)
            {
                AppCore.ItemBinder.DeletePreferences(dashboardHandle, pref.Catalog);
            }
        }

        private void UpdatePreferences(IEnumerable<PanelState> _preferencesToAdd)
        {
            foreach (PanelState pref in _preferencesToAdd)
            {
                AppCore.ItemBinder.WritePreferences(dashboardHandle, pref.Catalog);
            }
        }
    }
}
