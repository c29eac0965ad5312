/*
 * Shows, updates and closes one activity's alert dialogs, keyed by DialogId. Both Show overloads
 * post their work to the UI thread through ThreadHelper, call Dismiss for the same id first, and
 * then build the dialog that the id selects. Only the Connecting and CommunicationError dialogs
 * are stored in the shared dictionary, which is how SetMessage and Dismiss find them later. Button
 * handlers restart the vehicle connection through AppCore.Vehicles with a new SensorState bound to
 * this manager, open the help webview, or dismiss the dialog. Dispose closes and releases any
 * dialogs still stored.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using App.Localization;
using ApplicationModel;
using WelmeBex.Resources.General;

// ReSharper disable InconsistentNaming

namespace App.Helpers
{
    using Strings = WelmeBex.Resources.General.Strings;

    /// <summary>
    /// Helper class for showing alert dialogs
    /// </summary>
    class DialogManager : IDialogPresenter, IDisposable
    {
        /// <summary> Used activity </summary>
        Activity _activity;

        /// <summary> Active dialogs </summary>
        Dictionary<DialogId, AlertDialog> _dialogs = new Dictionary<DialogId, AlertDialog>();

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="activity">Current activity</param>
        internal DialogManager(Activity activity)
        {
            // The activity provides the UI thread for every posted action, the inflater and system
            // services, and the context for the dialog builders, so it must outlive the dialogs
            // shown here.
            _activity = activity;
        }
        
        // PROPERTIES
        
        public Activity Activity => _activity;
        
        // HELPER FUNCTIONS

        /// <summary>
        /// Show dialog
        /// </summary>
        /// <param name="dialogId">Dialog id</param>
        /// <param name="ex">Exception</param>
        public void Show(DialogId dialogId, Exception ex)
        {
            ThreadHelper.RunOnUiThread(_activity, () =>
            {
                try
                {
                    // Clears any stored dialog under the same id, so at most one dialog per id is
                    // tracked. This does nothing when the id has no stored entry.
                    Dismiss(dialogId);
                    // This overload shows nothing for ids that are not listed here.
                    switch (dialogId)
                    {
                        case DialogId.GeneralError:
                            AppCore.ErrorReporter.ShowErrorOnActivity(_activity, ex);
                            break;
                        case DialogId.ConnectionFailure:
                            // A ScannerException gets a formatted text built from its Message, a
                            // line break and its ToMessage() result. Any other exception uses
                            // EnumNameResolver's caption text.
                            string connectionFailureMessage = ex is ScannerException scannerException ? string.Format(StringTable.ReadTextBlock061(), scannerException.Message, Environment.NewLine, scannerException.ToMessage()) : EnumNameResolver.ExceptionCaptionMessage(ex);
                            var alert = new AlertDialog.Builder(_activity);
                            // Uses the same layout resource and text view as the
                            // CommunicationError branch and the terms dialog, with only the text
                            // swapped.
                            View view = ((LayoutInflater)_activity.GetSystemService(StringTable.DecodeText013())).Inflate(2131427357, null);
                            view.FindViewById<TextView>(2131230729).SetText(connectionFailureMessage, TextView.BufferType.Normal);
                            alert.SetView(view);
                            alert.SetTitle(Strings.ConnectionFailureText);
                            alert.SetPositiveButton(Strings.ReconnectText, ConnectionLost_ReconnectToVehicle);
                            alert.SetNegativeButton(Strings.DismissText, ConnectionLost_Dismiss);
                            alert.SetNeutralButton(Strings.ConnectionHelpText, ConnectionLost_GoToHelp);
                            alert.Show();
                            break;
                        case DialogId.CommunicationError:
                            var alert2 = new AlertDialog.Builder(_activity);
                            View view2 = ((LayoutInflater)_activity.GetSystemService(StringTable.DecodeText013())).Inflate(2131427357, null);
                            view2.FindViewById<TextView>(2131230729).SetText(EnumNameResolver.ExceptionCaptionMessage(ex), TextView.BufferType.Normal);
                            alert2.SetView(view2);
                            alert2.SetTitle(Strings.CommunicationErrorText);
                            alert2.SetPositiveButton(Strings.ReconnectText, CommunicationError_ReconnectToVehicle);
                            alert2.SetNegativeButton(Strings.DismissText, CommunicationError_Dismiss);
                            var alertDialog = alert2.Show();
                            // Stored so that SetMessage, Dismiss and Dispose can reach it. Add
                            // throws ArgumentException if an entry for this id is still present,
                            // and the outer catch then logs it.
                            _dialogs.Add(dialogId, alertDialog);

                            // Flash screen on in case it has turned off
                            var powerManager = _activity.GetSystemService(StringTable.ReadTextBlock062()) as PowerManager;
                            if (powerManager != null)
                            {
                                // ScreenBright combined with AcquireCausesWakeup turns the display
                                // on when the lock is acquired. The lock tag is the product name.
                                using (PowerManager.WakeLock wl = powerManager.NewWakeLock(WakeLockFlags.ScreenBright | WakeLockFlags.AcquireCausesWakeup, AppCore.ProductName))
                                {
                                    // With this timeout Android releases the lock itself after
                                    // 5000 ms, so the screen stays lit for at most five seconds
                                    // and no explicit Release is needed. The using block disposes
                                    // only the managed wrapper.
                                    wl.Acquire(5000);
                                }
                            }

                            break;
                    }
                }
                catch (Exception exc)
                {
                    // Any failure while building a dialog is logged and not rethrown, so callers
                    // get no sign that nothing was shown.
                    AppCore.ErrorReporter.LogException(exc);
                }
            });
        }

        /// <summary>
        /// Connection Lost Dialog. Reconnect button clicked handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="args">Dialog event args</param>
        void ConnectionLost_ReconnectToVehicle(object sender, DialogClickEventArgs args)
        {
            try
            {
                // Restarts the connection flow with a new SensorState tied to this manager. Unlike
                // the CommunicationError handler, it leaves IsReady at its default.
                AppCore.Vehicles.OnActivityStarted(_activity, new SensorState(this));
                Dismiss(DialogId.ConnectionFailure);
            }
            catch (Exception ex)
            {
                // Reconnect failures are shown to the user, while failures in the dismiss and help
                // handlers are only logged.
                AppCore.ErrorReporter.ShowErrorOnActivity(_activity, ex);
            }
        }
        
        /// <summary>
        /// Connection Lost Dialog. Dismiss button clicked handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="args">Dialog event args</param>
        void ConnectionLost_Dismiss(object sender, DialogClickEventArgs args)
        {
            try
            {
                Dismiss(DialogId.ConnectionFailure);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Connection Lost Dialog. Go to Help
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="args">Dialog event args</param>
        void ConnectionLost_GoToHelp(object sender, DialogClickEventArgs args)
        {
            try
            {
                // The webview opens before the dismiss call, so an exception from the launch skips
                // Dismiss.
                WebviewLauncher.OpenWebview(_activity);
                Dismiss(DialogId.ConnectionFailure);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Communication Error Dialog. Reconnect button clicked handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="args">Dialog event args</param>
        void CommunicationError_ReconnectToVehicle(object sender, DialogClickEventArgs args)
        {
            try
            {
                // Differs from the connection-failure reconnect only by setting IsReady to true
                // before passing the callback to AppCore.Vehicles.
                var connectCallback = new SensorState(this) { IsReady = true };
                AppCore.Vehicles.OnActivityStarted(_activity, connectCallback);
                Dismiss(DialogId.CommunicationError);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.ShowErrorOnActivity(_activity, ex);
            }
        }

        /// <summary>
        /// Communication Error Dialog. Dismiss button clicked handler
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="args">Dialog event args</param>
        void CommunicationError_Dismiss(object sender, DialogClickEventArgs args)
        {
            try
            {
                Dismiss(DialogId.CommunicationError);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Show dialog
        /// </summary>
        /// <param name="dialogId">Dialog id</param>
        /// <param name="message">Dialog message</param>
        public void Show(DialogId dialogId, string message)
        {
            ThreadHelper.RunOnUiThread(_activity, () =>
            {
                try
                {
                    Dismiss(dialogId);
                    switch (dialogId)
                    {
                        case DialogId.Connecting:
                            // Create new wait dialog
                            string dialogMessage = string.IsNullOrEmpty(message) ? Strings.ConnectingToYourVehiclePleaseWaitText : message;

                            // CancelConnection is bound to the object that
                            // AppCore.Clock.GetConnection() returns when the dialog is built.
                            // Cancelling later targets that object, even if GetConnection would
                            // return a different one by then.
                            var waitDialog = DialogHelper.ShowCancellableProgressDialog(_activity, dialogMessage, Strings.ConnectingText, AppCore.Clock.GetConnection().CancelConnection, ProgressDialog.ProgressStyle.Spinner);
                            // Stored so that SetMessage can update its text while connecting and
                            // Dismiss can close it once the attempt ends.
                            _dialogs.Add(dialogId, waitDialog);
                            
                            break;
                        case DialogId.DemoModeConnected:
                            // Shown with a null callback and not stored, so
                            // Dismiss(DialogId.DemoModeConnected) finds no entry for it.
                            DialogHelper.ShowOkDialog(_activity, Strings.DemoModeConnectedMessage, Strings.DemoModeCaption, null);
                            break;
                    }
                }
                catch (Exception exc)
                {
                    AppCore.ErrorReporter.LogException(exc);
                }
            });
        }

        /// <summary>
        /// Set dialog message
        /// </summary>
        /// <param name="dialogId">Dialog id</param>
        /// <param name="message">Dialog message</param>
        public void SetMessage(DialogId dialogId, string message)
        {
            // The lookup runs on the calling thread, before anything is posted to the UI thread.
            // Ids with no stored dialog are ignored silently.
            if (_dialogs.TryGetValue(dialogId, out var alertDialog))
            {
                ThreadHelper.RunOnUiThread(_activity, () =>
                {
                    try
                    {
                        // The cast is needed because ProgressDialog.SetMessage(string) is a
                        // separate method that writes into its own TextView. Called through the
                        // AlertDialog reference, the base AlertDialog method would run instead.
                        if (alertDialog is ProgressDialog)
                        {
                            ((ProgressDialog)alertDialog).SetMessage(message);
                        }
                        else
                        {
                            alertDialog.SetMessage(message);
                        }
                    }
                    catch (Exception exc)
                    {
                        AppCore.ErrorReporter.LogException(exc);
                    }
                });
            }
        }

        /// <summary>
        /// Dialog dismiss function
        /// </summary>
        /// <param name="dialogId">Dialog id</param>
        public void Dismiss(DialogId dialogId)
        {
            ThreadHelper.RunOnUiThread(_activity, () =>
            {
                // Has no effect when the id has no stored dialog.
                if (_dialogs.TryGetValue(dialogId, out AlertDialog alertDialog))
                {
                    try
                    {
                        try
                        {
                            try
                            {
                                // A NullReferenceException from Dismiss is swallowed so that
                                // Dispose and the removal still run.
                                alertDialog.Dismiss();
                            }
                            catch (NullReferenceException)
                            {
                            }
                        }
                        finally
                        {
                            // Dispose runs even when Dismiss throws some other exception, which
                            // then reaches the outer catch and is logged.
                            alertDialog.Dispose();
                        }
                    }
                    catch (Exception exc)
                    {
                        AppCore.ErrorReporter.LogException(exc);
                    }
                    finally
                    {
                        // Removal sits in the outermost finally, so the entry leaves the
                        // dictionary whatever Dismiss or Dispose did. A later Show with the same
                        // id can then add a new one.
                        _dialogs.Remove(dialogId);
                    }
                }
            });
        }

        /// <summary>
        /// Dispose this
        /// </summary>
        public void Dispose()
        {
            // Runs on the calling thread rather than through ThreadHelper. Each dialog has its own
            // try block, so one failure does not stop the rest from closing.
            foreach (var dialog in _dialogs)
            {
                try
                {
                    dialog.Value.Dismiss();
                    dialog.Value.Dispose();
                }
                catch (Exception ex)
                {
                    AppCore.ErrorReporter.LogException(ex);
                }
            }
            // Cleared after the loop because removing entries from a Dictionary while enumerating
            // it throws.
            _dialogs.Clear();
        }
    }
}
