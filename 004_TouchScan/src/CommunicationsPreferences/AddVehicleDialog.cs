/*
 * Shows a non-cancelable, fullscreen dialog for adding a vehicle by name and VIN, and reports the
 * outcome through one of two callbacks. Clicks on the Add button are routed through OnShowListener
 * to a handler that validates the VIN, rejects VINs already in DashboardRepository, and calls
 * AppCore.ConnectionService.AddOrUpdateAcquiredVehicle. The dialog closes only after a successful
 * add. Invalid or duplicate VINs show a message and leave it open for correction.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using WelmeBex.Mobile.Applications;
using WelmeBex.Resources.General;
using App.Helpers;
using App.Localization;
using ApplicationModel;
using Sensors;


namespace CommunicationsPreferences
{
    internal class AddVehicleDialog
    {
        internal void ShowAddVehicleDialog(Activity activity, Action<Vehicle> vehicleAddedAction, Action<Vehicle, List<Vehicle2>> multipleVinMatchesAction)
        {
            var caption = Strings.AddVehicleCaption;

            var alertDialog = new Android.App.AlertDialog.Builder(activity);
            alertDialog.SetTitle(caption);

            var view = ((LayoutInflater)(activity.GetSystemService(StringTable.DecodeText013()))).Inflate(Resource.Layout.ManuallyAddVehicle, null);
            view.FindViewById<TextView>(Resource.Id.ManuallyAddVehicle_TitleLabel).Text = Strings.AddVehicleCaption;
            var vehicleNameText = view.FindViewById<EditText>(Resource.Id.ManuallyAddVehicle_VehicleNameText);
            var vinText = view.FindViewById<EditText>(Resource.Id.ManuallyAddVehicle_VinText);

            // No listener is passed here because Android's default positive-button handling closes
            // the dialog; the real handler is attached in OnShowListener.OnShow, so the dialog can
            // stay open after a failed check.
            alertDialog.SetPositiveButton(Strings.AddText, (IDialogInterfaceOnClickListener)null);
            alertDialog.SetNegativeButton(Strings.CancelText, CancelClickHandler);

            Action<Android.App.AlertDialog> onPositiveButtonClickHandler = (alert) =>
            {

                try
                {
                    var vin = vinText.Text;

                    // An invalid VIN returns before any repository or service call, leaving the
                    // dialog open with the user's input intact.
                    if (!VinValidator.IsValid(vin))
                    {
                        DialogHelper.ShowOkDialog(activity, Strings.ValidVinRequiredToManuallyAddVehicleText, Strings.InvalidVinCaption, null);
                        return;
                    }

                    var name = vehicleNameText.Text;


                    // The duplicate check and the add are queued through ThreadHelper, and all
                    // dialog and callback work is posted back through its UI-thread helpers.
                    ThreadHelper.RunGuardedOnActivity(activity, () =>
                    {
                        if (DashboardRepository.VinExists(vin))
                        {
                            ThreadHelper.RunOnActivityUiThread(activity, () =>
                            {
                                DialogHelper.ShowOkDialog(activity, Strings.VehicleWithVinAlreadyExistsInDatabaseText, Strings.VehicleAlreadyExistsCaption, null);
                            });
                            // A VIN already stored stops here, before AddOrUpdateAcquiredVehicle,
                            // so no record is added or updated.
                            return;
                        }

                        bool vehicleHasMultipleVinMatches;
                        List<Vehicle2> possibleVehicles;
                        var vehicle = AppCore.ConnectionService.AddOrUpdateAcquiredVehicle(name, vin, VehicleSearchMode.Manual, out vehicleHasMultipleVinMatches, out possibleVehicles);

                        ThreadHelper.RunOnUiThreadGuarded(activity, () =>
                        {
                            alert.Dismiss();
                            alert.Dispose();

                            // multipleVinMatchesAction may be null, in which case nothing is
                            // reported for an ambiguous VIN; vehicleAddedAction is invoked without
                            // a null check, so it must be supplied.
                            if (vehicleHasMultipleVinMatches)
                            {
                                multipleVinMatchesAction?.Invoke(vehicle, possibleVehicles);
                            }
                            else
                            {
                                vehicleAddedAction(vehicle);
                            }
                        });

                    });
                }
                catch (Exception ex)
                {
                    // This catch covers only the code that runs before the work is handed to
                    // ThreadHelper.
                    AppCore.ErrorReporter.LogException(ex);
                }
            };

            alertDialog.SetView(view);

            var dialog = alertDialog.Create();
            dialog.SetCancelable(false);
            dialog.Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);

            var showListener = new OnShowListener(onPositiveButtonClickHandler);
            dialog.SetOnShowListener(showListener);

            dialog.Show();
        }

        #region Events
        /// <summary>
        /// Serves as both the dialog's show listener and the positive button's click listener.
        /// OnShow stores the dialog and takes over the button, so OnClick always has the dialog to
        /// pass to the handler.
        /// </summary>
        private class OnShowListener : Java.Lang.Object, IDialogInterfaceOnShowListener, Android.Views.View.IOnClickListener
        {
            private AlertDialog _alert;

            private Action<AlertDialog> _onPositiveButtonClickHandler;

            public OnShowListener(Action<AlertDialog> onPositiveButtonClickHandler)
            {
                _onPositiveButtonClickHandler = onPositiveButtonClickHandler;
            }

            public void OnClick(View v)
            {
                _onPositiveButtonClickHandler(_alert);
            }

            public void OnShow(IDialogInterface dialog)
            {
                _alert = (AlertDialog)dialog;

                // The button exists only once the dialog is shown, which is why the listener is
                // attached here rather than before Show.
                var button = (Button)_alert.GetButton((int)DialogButtonType.Positive);
                button.SetOnClickListener(this);
            }
        }

        /// <summary>
        /// Shared by every dialog; it dismisses and disposes whichever dialog raised the click, and
        /// logs rather than rethrows failures.
        /// </summary>
        static EventHandler<DialogClickEventArgs> CancelClickHandler = (sender, args) =>
        {
            try
            {
                var dialog = (AlertDialog)sender;

                dialog.Dismiss();
                dialog.Dispose();
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        };
        #endregion
    }
}
