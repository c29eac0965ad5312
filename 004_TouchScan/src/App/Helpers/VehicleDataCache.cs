/*
 * Keeps one cache folder per vehicle under a root folder chosen at construction, and runs the
 * enhanced PID scan with its dialogs on top of the base scan manager. A scan starts with
 * ShowRescanWarning. On the positive answer, PerformActualScan posts a cancellable progress dialog
 * to the UI thread and runs the scan on the thread pool, passing UpdateProgress and a cancellation
 * token. When the scan ends, a UI post dismisses the dialog and then runs the caller's callback.
 * The overridden base hooks turn scan events into toasts or a spinner dialog. mScanDialog and
 * mVINDialog are shared between background code and UI posts, so each use checks them for null.
 */
using System;
using System.Threading;
using Android.Content;
using Android.Views;
using Android.Widget;
using App.Localization;
using WelmeBex.Mobile.Applications;
using WelmeBex.Resources.General;

namespace App.Helpers
{
    using Strings = WelmeBex.Resources.General.Strings;

    internal partial class VehicleDataCache : Sensors.VehicleScanManager
    {
        /// <summary>
        /// Folder store whose entry for a vehicle is removed when that vehicle's data is cleared.
        /// </summary>
        private readonly ConfigurationModel.VehicleFolderStore mAnalysisFolderProvider;
        /// <summary>
        /// Root of the per-vehicle folders. It stays null when the constructor gets a null or empty
        /// path, which turns off every directory feature below.
        /// </summary>
        private readonly string mCGSPath;
        private ProgressDialog mScanDialog;
        private ProgressDialog mVINDialog;

        internal VehicleDataCache(ApplicationModel.AppInfo fs, ItemModels.IMessageService msa, Monitoring.Sensors ct, ItemModels.IErrorReporter esa, ConfigurationModel.VehicleFolderStore lcm, Networking.DiagnosticClient shared, string gscPath) : base(fs, msa, ct, shared, esa)
        {
            mAnalysisFolderProvider = lcm;
            // With no root path, mCGSPath stays null, HasCacheDirectory is false and
            // GetVehicleDirectory returns null.
            if (!string.IsNullOrEmpty(gscPath))
            {
                mCGSPath = System.IO.Path.Combine(gscPath, StringTable.DecodeText169());
                // A failure to create the folder is only logged, and mCGSPath keeps its value.
                // Later calls that use the path may then fail in the same way.
                try
                {
                    if (!System.IO.Directory.Exists(mCGSPath))
                    {
                        System.IO.Directory.CreateDirectory(mCGSPath);
                    }
                }
                catch (System.Exception ex)
                {
                    ErrorLog.LogException(ex);
                }
            }
        }

        /// <summary>
        /// Reading this throws when there is no active vehicle, because GetVehicleDirectory rejects
        /// null.
        /// </summary>
        internal string VehicleDirectory
        {
            get
            {
                return GetVehicleDirectory(GetActiveVehicle());
            }
        }
        
        internal bool HasCacheDirectory
        {
            get
            {
                return !(string.IsNullOrEmpty(mCGSPath));
            }
        }

        /// <summary>
        /// Builds the path as root plus the vehicle's directory name and creates the folder if it
        /// is missing, so a path it returns already exists. It throws on a null vehicle and returns
        /// null when there is no cache root. Errors from CreateDirectory reach the caller.
        /// </summary>
        internal string GetVehicleDirectory(Sensors.Vehicle vehicle)
        {
            if (vehicle == null)
            {
                throw new System.Exception(StringTable.DecodeText168());
            }

            if (string.IsNullOrEmpty(mCGSPath))
            {
                return null;
            }

            string vehPath = vehicle.GetDirectoryName();
            string path = System.IO.Path.Combine(mCGSPath, vehPath);
            if (!System.IO.Directory.Exists(path))
            {
                System.IO.Directory.CreateDirectory(path);
            }
            return path;
        }

        /// <summary>
        /// The vehicle leaves the dashboard repository at once on the caller's thread. All deletion
        /// on disk and in the stores runs later in the background.
        /// </summary>
        internal void ClearVehicleData(Sensors.Vehicle vehicle)
        {
            Sensors.Vehicle vCopy = vehicle;
            Sensors.DashboardRepository.RemoveVehicle(vehicle);
            ThreadHelper.RunInBackground(() =>
            {
                // GetVehicleDirectory creates the folder if it is missing, so the delete below
                // always finds a folder while a root is set. Without a root, expPath is null and
                // Directory.Exists returns false.
                string expPath = GetVehicleDirectory(vCopy);
                mAnalysisFolderProvider.RemoveFolder(expPath);
                Storage.VehicleFolderStore.Delete(vCopy.GetId());
                Storage.VehicleCacheStore.Delete(vCopy);
                if (System.IO.Directory.Exists(expPath))
                {
                    System.IO.Directory.Delete(expPath, true);
                }
            });
            // This runs without waiting for the background deletion. The active vehicle is cleared
            // only when it is the exact instance being removed.
            if (GetActiveVehicle() == vehicle)
            {
                SetActiveVehicle(null, false);
            }
        }

        protected override void HandleError(System.Exception ex)
        {
            ErrorLog.LogException(ex);
        }

        /// <summary>
        /// The dialog appears only when there is a current activity. With no activity, no scan
        /// starts and completedCallback is never called. A positive answer starts the scan, and
        /// exceptions thrown while starting it are logged.
        /// </summary>
        internal void ShowRescanWarning(bool rescan, System.Action completedCallback = null)
        {
            if (StaticApplication.CurrentActivity != null)
            {
                DialogHelper.ShowYesNoDialog(StaticApplication.CurrentActivity, string.Format(Strings.EnhancedPidScanWarningFormatString, AppCore.ProductName), Strings.WarningCaption, (sender, args) =>
                {
                    try
                    {
                        if (args.Which == (int)DialogButtonType.Positive)
                        {
                            PerformActualScan(rescan, completedCallback);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        AppCore.ErrorReporter.LogException(ex);
                    }
                });
            }
        }
    
        /// <summary>
        /// Dialog creation is only posted to the UI thread, so the pool work may begin before
        /// mScanDialog is set. UpdateProgress and the final cleanup both allow for a null dialog.
        /// </summary>
        private void PerformActualScan(bool rescan, System.Action completedCallback = null)
        {
            System.Threading.CancellationTokenSource ctSource = new CancellationTokenSource();

            var activeActivity = StaticApplication.CurrentActivity;
            if (activeActivity != null)
            {
                ThreadHelper.PostToUiThreadGuarded(() =>
                {
                    // The cancel action only signals the token. The scan methods must watch
                    // ctSource.Token to stop early.
                    mScanDialog = DialogHelper.ShowCancellableProgressDialog(activeActivity, string.Empty, StringTable.ReadTextBlock071(), () =>
                    {
                        ctSource.Cancel();
                    }, ProgressDialog.ProgressStyle.Horizontal);
                    var win = activeActivity.Window;
                    if (win != null)
                    {
                        win.AddFlags(WindowManagerFlags.KeepScreenOn);
                    }
                });
            }
            else
            {
                ThreadHelper.PostToUiThreadGuarded(() =>
                {
                    Toast.MakeText(Android.App.Application.Context, StringTable.ReadTextBlock071(), ToastLength.Long).Show();
                });
            }

            // A failed scan is handled by HandleError, and the finally block still posts the
            // cleanup.
            ThreadHelper.QueueOnPool(() =>
            {
                try
                {
                    if (rescan)
                    {
                        RescanEnhancedPids(UpdateProgress, ctSource.Token);
                    }
                    else
                    {
                        ScanEnhancedPids(UpdateProgress, ctSource.Token);
                    }
                }
                catch (System.Exception ex)
                {
                    HandleError(ex);
                }
                finally
                {
                    // Cleanup and callback sit in separate try blocks, so a failure while
                    // dismissing the dialog does not keep completedCallback from running. With no
                    // dialog, for example when there was no activity, a toast appears instead.
                    ThreadHelper.PostToUiThread(() =>
                    {
                        try
                        {             
                            if (mScanDialog != null)
                            {
                                mScanDialog.Dismiss();
                                mScanDialog.Dispose();
                                mScanDialog = null;
                            }
                            else
                            {
                                Toast.MakeText(Android.App.Application.Context, StringTable.ReadTextBlock072(), ToastLength.Long).Show();
                            }

                            if (activeActivity != null)
                            {
                                var win = activeActivity.Window;
                                if (win != null)
                                {
                                    win.ClearFlags(WindowManagerFlags.KeepScreenOn);
                                }
                            }
                        }
                        catch
                        {
                        }
                        try
                        {             
                            if (completedCallback != null)
                            {
                                completedCallback();
                            }
                        }
                        catch
                        {
                        }
                    });
                }
            });
        }

        /// <summary>
        /// mScanDialog is checked twice: once on the scan thread, and again on the UI thread,
        /// because the dialog may be dismissed between the post and its run. A percent of 0 changes
        /// only the bar and leaves the title as it was. A percent of 42 puts 42 into the title
        /// format and sets the bar to 42.
        /// </summary>
        private void UpdateProgress(ApplicationModel.ScanProgress progress)
        {
            if (mScanDialog != null)
            {
                ThreadHelper.PostToUiThreadGuarded(() =>
                {
                    if (mScanDialog != null)
                    {
                        if (progress.GetPercent() > 0)
                        {
                            mScanDialog.SetTitle(string.Format(StringTable.ReadTextBlock070(), progress.GetPercent()));
                        }
                        mScanDialog.SetProgress(progress.GetPercent());
                    }
                });
            }
        }

        /// <summary>
        /// While a scan is running, shows a spinner titled with the active vehicle's VIN, or an
        /// empty title when there is no vehicle. When no scan is running, any spinner that is
        /// showing is dismissed.
        /// </summary>
        protected override void OnShown(System.EventArgs e)
        {
            try
            {
                if (IsScanning())
                {
                    var activeActivity = StaticApplication.CurrentActivity;
                    
                    if (activeActivity != null)
                    {
                        ThreadHelper.PostToUiThreadGuarded(() =>
                        {
                            var v = AppCore.ConnectionService.GetActiveVehicle();
                            string title = string.Empty;
                            if (v != null)
                            {
                                title = v.GetVin();
                            }
                            mVINDialog = DialogHelper.ShowProgressDialog(activeActivity, title, Strings.LoadingVehicleDataText, ProgressDialog.ProgressStyle.Spinner);
                            mVINDialog.Show();
                        });
                    }
                    else
                    {
                        ThreadHelper.PostToUiThreadGuarded(() =>
                        {
                            Toast.MakeText(Android.App.Application.Context, Strings.LoadingVehicleDataText, ToastLength.Long).Show();
                        });
                    }
                }
                else
                {     
                    ThreadHelper.PostToUiThreadGuarded(() =>
                    {
                        DismissVINDialog();
                    });
                }
            }
            catch (System.Exception ex)
            {
                HandleError(ex);
            }
        }

        /// <summary>
        /// Only a connected link brings up the scan prompt, and it asks for a normal scan, not a
        /// rescan.
        /// </summary>
        protected override void OnNetworkRefresh(System.EventArgs e)
        {
            try
            {
                if (AppCore.Clock.GetConnection().IsConnected())
                {
                    ThreadHelper.PostToUiThreadGuarded(() =>
                    {
                        PromptScan();
                    });
                }
            }
            catch (System.Exception ex)
            {
                HandleError(ex);
            }
        }

        protected override void OnScanFailed(Sensors.ScanFailedEventArgs payload)
        {
            ThreadHelper.PostToUiThreadGuarded(() =>
            {
                Toast.MakeText(Android.App.Application.Context, payload.GetMessage(), ToastLength.Long).Show();
            });
        }

        protected override void OnEngineRunning(System.EventArgs e)
        {
            ThreadHelper.PostToUiThreadGuarded(() =>
            {
                Toast.MakeText(Android.App.Application.Context, string.Format(Strings.UnableToReadVinDueToEngineRunningWarningFormatString, AppCore.ProductName), ToastLength.Long).Show();
            });
        }

        /// <summary>
        /// The field is cleared before Dismiss, so a second call finds null and does nothing.
        /// </summary>
        private void DismissVINDialog()
        {
            ProgressDialog dlg = mVINDialog;
            mVINDialog = null;
            if (dlg != null)
            {
                dlg.Dismiss();
                dlg.Dispose();
            }
        }

        private void PromptScan()
        {
            ShowRescanWarning(false, null);
        }
    }
}
