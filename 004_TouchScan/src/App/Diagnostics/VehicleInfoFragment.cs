/*
 * Shows vehicle identity details and tracking counters in a list fragment. The data comes from a
 * snapshot named in the activity's intent, from the last result held, or from a fresh fetch. A
 * fetch starts in serviceCheck, which may first show a yes/no warning dialog. Once confirmed,
 * updateVehicleInfo shows the progress bar and queues loadVehicleInfo on a worker pool, which
 * passes its result back to updateList on the UI thread. The flags warningCheckInProgress,
 * vehicleInfoLoading and warningDialogShowing are shared across these steps, so a second check,
 * load or dialog cannot start while one is active.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Adapters;
using App.Helpers;
using App.Items;
using App.Localization;
using ApplicationModel;
using WelmeBex.Mobile.Applications;
using WelmeBex.Resources.General;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace App.Diagnostics
{
    using Strings = WelmeBex.Resources.General.Strings;

    [Android.Runtime.Register("vif")]
    internal partial class VehicleInfoFragment : StatefulListFragment<VehicleReport>
    {
        public override Android.Views.View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            try
            {
                // The bundle is only read for the secondary flag and then disposed; the report
                // itself comes from the shared snapshot, not from the bundle.
                Android.OS.Bundle extras = Activity.Intent.GetBundleExtra(ItemStateController.ItemKeyPrimary);
                bool haveResult = false;
                VehicleReport response = null;

                Android.Views.View view = inflater.Inflate(Resource.Layout.VehicleInformation, container, false);

                progressBar = view.FindViewById<ProgressBar>(Resource.Id.VehicleInformation_ProgressBar);

                if (extras != null)
                {
                    if (ItemStateController.Snapshot != null)
                    {
                        response = ItemStateController.Snapshot.GetVehicleInfo();
                        // A snapshot report is used only when the secondary flag is true and the
                        // report is non-null; otherwise the fragment falls back to
                        // lastVehicleInfoResult.
                        haveResult = extras.GetBoolean(ItemStateController.ItemKeySecondary, false) && response != null;
                    }
                    extras.Dispose();
                }

                // If neither source has a report, the list adapter is not touched here, and
                // OnResume may start a fetch.
                if (haveResult)
                    updateList(response);
                else if (lastVehicleInfoResult != null)
                    updateList(lastVehicleInfoResult);

                return view;
            }
            catch (System.Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
            // After a logged exception the fragment gets no view.
            return null;
        }

        public override void OnResume()
        {
            try
            {
                base.OnResume();

                VehicleReport localDTO = lastVehicleInfoResult; //Since serviceCheck starts a background task, we need to use a local copy of lastVehicleInfoResult
                // A fetch starts only when connected and no result is held, so returning to a
                // fragment that already has a report does not refetch; the Refresh menu item
                // forces one.
                if (AppCore.Clock.GetConnection().IsConnected() && null == localDTO)
                    serviceCheck();
            }
            catch (System.Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        public override void OnStart()
        {
            // Registered here and removed in OnStop, so a reconnect while the fragment is started
            // runs a new check through MainMenu_connected. The removal builds a new delegate for
            // the same instance and method, which compares equal, so it removes the handler added
            // here.
            AppCore.Clock.GetConnection().AddConnectionChangedHandler(new System.EventHandler<ConnectionChangedEventArgs>(MainMenu_connected));
            base.OnStart();
        }

        public override void OnStop()
        {
            try
            {
                AppCore.Clock.GetConnection().RemoveConnectionChangedHandler(new System.EventHandler<ConnectionChangedEventArgs>(MainMenu_connected));
                // Hidden here because the completion callback in loadVehicleInfo hides the bar
                // only while the fragment is attached.
                progressBar.Visibility = ViewStates.Invisible;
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
        /// Supplies the report that WriteState serializes; ReadState sets lastVehicleInfoResult
        /// directly and does not rebuild the list.
        /// </summary>
        protected override VehicleReport GetState()
        {
            return lastVehicleInfoResult;
        }

        protected override void WriteState(VehicleReport objectToSerialize, XmlWriter writer, CultureInfo culture)
        {
            objectToSerialize.WriteVehicleInfo(writer, culture);
        }

        protected override void ReadState(XmlNode objectToDeserialize, CultureInfo culture)
        {
            lastVehicleInfoResult = VehicleReport.ReadVehicleInfo(objectToDeserialize, culture);
        }

        /// <summary>
        /// Stores the results first, even when null, so a failed fetch clears the held report and a
        /// later OnResume will try again while connected.
        /// </summary>
        private void updateList(VehicleReport results)
        {
            lastVehicleInfoResult = results;
            if (results != null)
            {
                // The list mixes plain strings (the general and tracking counter titles) with
                // NameValueRow entries, and the adapter shows them in this order.
                List<object> list = new List<object>();
                list.Add(Strings.GeneralInformationText);
                VehicleIdentity vehicleInfoObject = results.GetVehicleIdentity();
                if (vehicleInfoObject != null)
                {
                    // A null or empty VIN adds no row; the general title is added even when the
                    // identity yields no rows.
                    if (!string.IsNullOrEmpty(vehicleInfoObject.GetVin()))
                        list.Add(new NameValueRow(Strings.VehicleIdentificationNumberText, WindowHelper.AddDirectionMark(vehicleInfoObject.GetVin())));
                    if (vehicleInfoObject.GetCalibrationIds() != null)
                    {
                        foreach (CalibrationRecord calID in vehicleInfoObject.GetCalibrationIds())
                        {
                            // Each label joins the calibration title with the module id through
                            // the shared format string, so two modules give two separately
                            // labelled rows.
                            string description = string.Format(StringTable.DecodeText053(), Strings.CalibrationIDText, calID.GetModuleId());
                            // Values pass through WindowHelper.AddDirectionMark, as the VIN does;
                            // the tracking counter values below do not.
                            list.Add(new NameValueRow(description, WindowHelper.AddDirectionMark(calID.GetValue())));
                        }
                    }
                    if (vehicleInfoObject.GetCalibrationVerificationNumbers() != null)
                    {
                        foreach (CalibrationRecord calVerification in vehicleInfoObject.GetCalibrationVerificationNumbers())
                        {
                            string description = string.Format(StringTable.DecodeText053(), Strings.CalibrationVerificationNumberText, calVerification.GetModuleId());
                            list.Add(new NameValueRow(description, WindowHelper.AddDirectionMark(calVerification.GetValue())));
                        }
                    }
                }
                // Unlike the general title, the tracking counter title is added only when at least
                // one counter exists.
                if (results.GetTrackingCounters() != null && results.GetTrackingCounters().GetCount() > 0)
                {
                    list.Add(Strings.TrackingCountersText);
                    foreach (TrackingCounter trackingCounter in results.GetTrackingCounters())
                        list.Add(new NameValueRow(trackingCounter.GetDescription(), trackingCounter.GetValue().ToString(), true));
                }
                SizedNameValueAdapter m = new SizedNameValueAdapter(Activity, Resource.Layout.NameValueRow, list, false);
                m.OverrideWeight(1, 5);
                ListAdapter = m;
            }
            else
                ListAdapter = null;
        }

        private void serviceCheck()
        {
            // The J1850 result is taken once, before any dialog, and passed on, so the dialog type
            // matches the connection at the time of the check.
            bool isJ8150 = AppCore.Clock.GetConnection().IsJ1850();
            // The warning path runs when the preference asks for it or the connection is J1850;
            // otherwise the load starts at once.
            if (AppCore.Preferences.ConnectionPreferences.ShowOperationWarning || isJ8150)
                ThreadHelper.RunGuardedOnActivity(Activity, () =>
                {
                    // Skipped while a check or load is already running, so repeated refresh taps
                    // or reconnect events do not stack.
                    if (!warningCheckInProgress && !vehicleInfoLoading)
                    {
                        warningCheckInProgress = true;
                        try
                        {
                            // When the connection reports no effect on vehicle operation, the load
                            // starts with no dialog, even if the preference is set.
                            if (!AppCore.Clock.GetConnection().AffectsVehicleOperation())
                            {
                                updateVehicleInfo();
                                return;
                            }
                            getFirstWarning(isJ8150);
                        }
                        finally
                        {
                            // Cleared in finally; the dialog is shown later through the UI thread,
                            // so this flag covers only the check, and warningDialogShowing guards
                            // the dialog.
                            warningCheckInProgress = false;
                        }
                    }
                });
            else
                updateVehicleInfo();
        }

        private void getFirstWarning(bool isJ8150)
        {
            ThreadHelper.RunOnActivityUiThread(Activity, () =>
            {
                // At most one dialog is shown; the flag is cleared only by the two click handlers.
                if (!IsDetached && !warningDialogShowing)
                {
                    warningDialogShowing = true;
                    // J1850 connections get the dialog without the checkbox, matching
                    // serviceCheck, which ignores the preference for them.
                    if (isJ8150)
                        DialogHelper.ShowYesNoDialog(Activity, Strings.FunctionsAffectingVehicleOperationWarning, Strings.WarningCaption, new System.EventHandler<DialogClickEventArgs>(warningDialog_Click));
                    else
                        DialogHelper.ShowYesNoCheckboxDialog(Activity, Strings.FunctionsAffectingVehicleOperationWarning, Strings.WarningCaption, Strings.DoNotDisplayMessageAgainText, new System.EventHandler<DialogHelper.CheckedClickEventArgs>(warningCheckboxDialog_Click));
                }
            });
        }

        private void warningDialog_Click(object sender, DialogClickEventArgs e)
        {
            try
            {
                // Only the positive button starts a load; any other button just closes the dialog
                // and clears the flag.
                if (e.Which == (int)DialogButtonType.Positive)
                    updateVehicleInfo();
            }
            catch (System.Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
            finally
            {
                warningDialogShowing = false;
            }
        }

        private void warningCheckboxDialog_Click(object sender, DialogHelper.CheckedClickEventArgs e)
        {
            try
            {
                if (e.Which == (int)DialogButtonType.Positive)
                {
                    // A checked box turns the preference off, so later checks on non-J1850
                    // connections skip the dialog; the box is ignored if the user declines.
                    AppCore.Preferences.ConnectionPreferences.ShowOperationWarning = !e.IsChecked;
                    updateVehicleInfo();
                }
            }
            catch (System.Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
            finally
            {
                warningDialogShowing = false;
            }
        }

        private void updateVehicleInfo()
        {
            // vehicleInfoLoading is set here and cleared in the finally block of loadVehicleInfo,
            // so a second request made before completion is dropped.
            if (!vehicleInfoLoading)
            {
                vehicleInfoLoading = true;
                ThreadHelper.RunOnActivityUiThread(Activity, removeVehicleInfoWarning);
            }
        }

        private void MainMenu_connected(object sender, ConnectionChangedEventArgs e)
        {
            // Only connect events act; a disconnect leaves the list as it is.
            if (e.IsConnected())
                ThreadHelper.RunOnUiThread(Activity, connectedServiceCheck);
        }

        public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
        {
            base.OnCreateOptionsMenu(menu, inflater);
            inflater.Inflate(Resource.Menu.VehicleInformationMenu, menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            try
            {
                if (item.ItemId == Resource.Id.VehicleInformationMenu_RefreshItem)
                {
                    if (AppCore.Clock.GetConnection().IsConnected())
                        serviceCheck();
                    else
                        Toast.MakeText(Activity, Strings.ConnectionRequiredToReadDataMessage, ToastLength.Long).Show();
                    // Returns true whether or not connected, since the item was handled; when
                    // offline a toast is shown instead of a fetch.
                    return true;
                }
                else
                    return base.OnOptionsItemSelected(item);
            }
            catch (System.Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
            return false;
        }

        private void removeVehicleInfoWarning()
        {
            // Made visible on the UI thread before the work is queued, so the bar stays shown for
            // the whole load.
            progressBar.Visibility = ViewStates.Visible;
            ThreadHelper.QueueOnPool(new System.Action(loadVehicleInfo));
        }

        private void loadVehicleInfo()
        {
            VehicleReport service09Results = null;
            try
            {
                // The motion check runs before the web service call; if it throws, no request is
                // made and the results stay null.
                VehicleConnector.ThrowIfVehicleInMotion();
                service09Results = AppCore.Clock.GetWebService().GetVehicleInfo();
            }
            catch (System.Exception exception)
            {
                // A detached fragment has no activity to host a dialog, so the error is only
                // logged.
                if (!IsDetached)
                    AppCore.ErrorReporter.ShowDialogOnActivity(Activity, exception);
                else
                    AppCore.ErrorReporter.LogException(exception);
            }
            finally
            {
                // Cleared before the UI callback, so a new request can start even when the
                // fragment is detached and the callback does nothing.
                vehicleInfoLoading = false;
                ThreadHelper.RunOnUiThread(Activity, () =>
                {
                    if (!IsDetached)
                    {
                        try
                        {
                            // A null result after a failure clears both the list and
                            // lastVehicleInfoResult.
                            updateList(service09Results);
                        }
                        catch (System.Exception ex)
                        {
                            AppCore.ErrorReporter.LogException(ex);
                        }
                        finally
                        {
                            progressBar.Visibility = ViewStates.Invisible;
                        }
                    }
                });
            }
        }

        private void connectedServiceCheck()
        {
            try
            {
                // Wraps serviceCheck, so an exception raised from a connection event is logged
                // rather than thrown on the UI thread.
                serviceCheck();
            }
            catch (System.Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }
    }
}
