/*
 * Records diagnostic messages and exceptions in a ReportService, shows errors to the user as
 * toasts or dialogs, and builds a full diagnostic report. The constructor creates the service and,
 * when a database path is given, keeps its send-diagnostics flag in step with the connection
 * preferences through a change handler. LogException flattens an exception tree into one error
 * message plus debug lines. Coded device exceptions also stop the auto-connect search and can
 * raise a communication-error dialog through whichever DialogManager is set by Attach and Detach.
 * BuildReport collects four report sections, each in its own try block, so a failing source leaves
 * only that section null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Widget;
using WelmeBex.Mobile.Applications;
using App.Helpers;
using App.Localization;
using AddOnDownloads;
using ApplicationModel;
using ConfigurationModel;
using ItemModels;
using Sensors;

namespace Dashboards
{
    internal class ErrorReporter : IErrorReporter
    {
        #region Fields
        /// <summary>
        /// Created once in the constructor; every other member delegates to it, so it must exist
        /// before any of them is called.
        /// </summary>
        ReportService _reportService;
        /// <summary>
        /// Set and cleared only by Attach and Detach; when null, LogException raises no
        /// communication-error dialog.
        /// </summary>
        DialogManager _presenter;
        #endregion

        #region Constructor
        internal ErrorReporter(string databasePath)
        {
            try
            {
                // The service is stamped with the clock time at construction and the product and
                // version details.
                _reportService = new ReportService(AppCore.Clock.Current(), databasePath, AppCore.ProductName, AppCore.FullVersion, AppInfo.GetVersion().ToString());
                // With an empty path, the service is still created, but the send-diagnostics flag
                // is never set from preferences and later preference changes are ignored.
                if (!string.IsNullOrEmpty(databasePath))
                {
                    _reportService.SetSendDiagnostics(AppCore.Preferences.ConnectionPreferences.IsEnabled);
                    AppCore.Preferences.ConnectionPreferences.ValueChanged += OnSendDiagnosticsChanged;
                }
            }
            catch (Exception ex)
            {
                // A failure here is routed through LogException, so it is handled the same way as
                // any other logged exception.
                LogException(ex);
            }
        }
        #endregion

        #region Properties
        internal string FilePath
        {
            // BuildReport treats a null or empty path from the service as meaning no report can be
            // made.
            get { return _reportService.GetFilePath(); }
        }

        internal ReportService Service
        {
            get { return _reportService; }
        }

        internal DialogManager Presenter
        {
            get { return _presenter; }
        }
        #endregion

        #region Methods
        internal void Refresh()
        {
            _reportService.Refresh();
        }

        internal void ClearMessages()
        {
            _reportService.ClearMessages();
        }

        internal IList<ReportMessage> GetMessages()
        {
            return _reportService.GetMessages();
        }

        /// <summary>
        /// Failures while submitting are swallowed and not logged, so callers get no sign that the
        /// send failed.
        /// </summary>
        internal void Submit()
        {
            try
            {
                _reportService.Submit();
            }
            catch { }
        }

        public void LogMessage(string text)
        {
            AddMessage(new ReportMessage(MessageKind.Information, text));
        }

        private void AddMessage(ReportMessage message)
        {
            _reportService.AddMessage(message);
        }

        /// <summary>
        /// The exception is logged even when activity is null; the message text is resolved before
        /// the hop to the UI thread, and only the toast runs there.
        /// </summary>
        internal void ShowErrorOnActivity(Activity activity, Exception ex)
        {
            LogException(ex);
            if (activity != null)
            {
                string errorMessage = EnumNameResolver.GetErrorMessage(ex);
                ThreadHelper.RunOnUiThread(activity, () =>
                {
                    Toast.MakeText(activity, errorMessage, ToastLength.Short).Show();
                });
            }
        }

        /// <summary>
        /// The return after ShowErrorOnActivity matters because that call already logs the
        /// exception; without it the exception would be recorded twice.
        /// </summary>
        internal void ShowError(Exception ex)
        {
            Activity currentActivity = StaticApplication.CurrentActivity;
            if (currentActivity != null)
            {
                ShowErrorOnActivity(currentActivity, ex);
                return;
            }
            LogException(ex);
            // With no current activity, the toast falls back to the application context and is
            // posted to the UI thread without an activity.
            Context context = Android.App.Application.Context;
            if (context != null)
            {
                string errorMessage = EnumNameResolver.GetErrorMessage(ex);
                ThreadHelper.PostToUiThread(() =>
                {
                    Toast.MakeText(context, errorMessage, ToastLength.Short).Show();
                });
            }
        }

        internal void ShowDialogOnActivity(Activity activity, Exception ex)
        {
            LogException(ex);
            if (activity != null)
            {
                string errorMessage = EnumNameResolver.GetErrorMessage(ex);
                ThreadHelper.RunOnUiThread(activity, () =>
                {
                    DialogHelper.ShowOkDialog(activity, errorMessage, WelmeBex.Resources.General.Strings.ErrorCaption, null);
                });
            }
        }

        /// <summary>
        /// Dictionary.Add throws if two keys are equal, and BuildReport's catch then leaves the
        /// Android section null.
        /// </summary>
        private static Dictionary<string, string> GetAndroidVersionInformation()
        {
            Dictionary<string, string> gen = new Dictionary<string, string>();
            gen.Add(StringTable.DecodeText243(), Android.OS.Build.VERSION.Codename);
            gen.Add(StringTable.DecodeText244(), Android.OS.Build.VERSION.Release);
            gen.Add(StringTable.DecodeText245(), Android.OS.Build.VERSION.SdkInt.ToString());
            gen.Add(StringTable.DecodeText246(), Android.OS.Build.Device);
            gen.Add(StringTable.DecodeText247(), Android.OS.Build.Manufacturer);
            gen.Add(StringTable.DecodeText248(), Android.OS.Build.Model);
            gen.Add(StringTable.DecodeText249(), Android.OS.Build.Product);
            gen.Add(StringTable.DecodeText250(), Android.OS.Build.Display);
            gen.Add(StringTable.DecodeText251(), Android.OS.Build.Hardware);

            return gen;
        }

        /// <summary>
        /// Each exception adds one Error message with its text, then debug lines for its stack
        /// trace, then recurses into its inner exception and any aggregate children.
        /// </summary>
        public void LogException(Exception ex)
        {
            try
            {
                AddMessage(new ReportMessage(MessageKind.Error, ex.Message));
                if (ex.StackTrace != null)
                {
                    LogDebug(ex.StackTrace);
                }
                if (ex.InnerException != null)
                {
                    LogException(ex.InnerException);
                }
                AggregateException aggregateException = ex as AggregateException;
                if (aggregateException != null)
                {
                    // Returning true marks every child as handled, so Handle does not rethrow.
                    aggregateException.Handle((e) =>
                    {
                        LogException(e);
                        return true;
                    });
                }
                App.Devices.CodedException obdException = ex as App.Devices.CodedException;
                // Stopped codes are only logged as ordinary errors; any other code also stops the
                // auto-connect search.
                if (obdException != null && obdException.Code != App.Devices.ErrorCode.Stopped)
                {
                    LogDebug(StringTable.DecodeText242() + obdException.Code.ToString());
                    AppCore.Vehicles.StopAutoConnectSearch();
                    // NegativeResponse stops the search but never shows a popup. The popup also
                    // stays hidden when the user has set the preference to hide error popups.
                    if (obdException.Code != App.Devices.ErrorCode.NegativeResponse)
                    {
                        // The field is copied to a local first, so a Detach between the null check
                        // and Show cannot clear the presenter in between.
                        DialogManager presenter = _presenter;
                        if (presenter != null && !AppCore.Preferences.ConnectionPreferences.HideErrorPopups)
                        {
                            presenter.Show(DialogId.CommunicationError, ex);
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Writes the whole chain as debug lines only: no Error message, no device handling and no
        /// dialog. The context prefix is passed down to every inner and aggregate exception.
        /// </summary>
        internal void LogExceptionChain(Exception ex, string context = null)
        {
            try
            {
                if (!string.IsNullOrEmpty(context))
                {
                    LogDebug(string.Concat(context, StringTable.DecodeText241(), ex.Message));
                }
                else
                {
                    LogDebug(ex.Message);
                }
                if (ex.StackTrace != null)
                {
                    LogDebug(ex.StackTrace);
                }
                if (ex.InnerException != null)
                {
                    LogExceptionChain(ex.InnerException, context);
                }
                AggregateException aggregateException = ex as AggregateException;
                if (aggregateException != null)
                {
                    aggregateException.Handle((e) =>
                    {
                        LogExceptionChain(e, context);
                        return true;
                    });
                }
            }
            catch { }
        }

        public void LogDebug(string debug)
        {
            _reportService.AddDebug(debug);
        }

        /// <summary>
        /// Returns null without touching any data source when the service has no file path.
        /// </summary>
        internal string BuildReport()
        {
            if (string.IsNullOrEmpty(FilePath))
            {
                return null;
            }
            List<DeviceInfoEntry> deviceInfo = null;
            List<SensorEntry> sensors;
            List<ReportEntry> features;
            Dictionary<string, string> androidVersionInformation;
            try
            {
                // Preference items and local-store summary rows are both mapped to DeviceInfoEntry
                // and merged with Union into one list.
                deviceInfo = AppCore.Preferences.ExportAllItems().Select(ToDeviceInfoEntry)
                    .Union(AppCore.LocalStore.BuildSummaryRows().Select(ToDeviceInfoEntry))
                    .ToList();
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogExceptionChain(ex, null);
            }
            sensors = null;
            try
            {
                sensors = DashboardRepository.GetVehicles().Select(ToSensorEntry).ToList();
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogExceptionChain(ex, null);
            }
            features = null;
            try
            {
                features = AppCore.PurchaseService.GetProductViewModels().Select(ToServiceEntry).ToList();
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogExceptionChain(ex, null);
            }
            androidVersionInformation = null;
            try
            {
                androidVersionInformation = GetAndroidVersionInformation();
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogExceptionChain(ex, null);
            }
            // Any section whose try failed is passed as null, and the other sections are still
            // included.
            return _reportService.CreateReport(null, true, deviceInfo, androidVersionInformation, sensors, features);
        }

        private static DeviceInfoEntry ToDeviceInfoEntry(Tuple<string, string, string> entry)
        {
            DeviceInfoEntry result = new DeviceInfoEntry();
            result.Name = entry.Item1;
            result.Value = entry.Item2;
            result.Details = entry.Item3;
            return result;
        }

        private static SensorEntry ToSensorEntry(Vehicle vehicle)
        {
            SensorEntry result = new SensorEntry();
            result.Id = vehicle.GetId();
            result.Name = vehicle.GetName();
            result.Make = vehicle.GetMake();
            result.Model = vehicle.GetModel();
            result.Year = vehicle.GetYear();
            // The protocol is stored as its resource description, not its raw value.
            result.Protocol = WelmeBex.Resources.ResourceUtilities.GetDescription(vehicle.GetObdProtocol());
            return result;
        }

        private static ReportEntry ToServiceEntry(FeatureState feature)
        {
            ReportEntry result = new ReportEntry();
            result.Name = feature.Name;
            result.IsInstalled = feature.IsInstalled;
            result.IsEnabled = feature.IsEnabled;
            result.Tag = feature.Tag;
            return result;
        }

        internal void Attach(DialogManager presenter)
        {
            _presenter = presenter;
        }

        /// <summary>
        /// Clears the presenter only if it is the one currently attached, so a late Detach from an
        /// old presenter does not remove a newer one.
        /// </summary>
        internal void Detach(DialogManager presenter)
        {
            if (_presenter == presenter)
            {
                _presenter = null;
            }
        }

        private void OnSendDiagnosticsChanged(object sender, BoolChangedEventArgs e)
        {
            try
            {
                // A failure to apply the new value is logged and does not reach the code that
                // raised the event.
                _reportService.SetSendDiagnostics(e.Value);
            }
            catch (Exception ex)
            {
                LogException(ex);
            }
        }
        #endregion
    }
}
