/*
 * Sends trouble-code and adapter usage events to Analytics2, but only when both the connection
 * preference and vehicle-data sharing are enabled. Both reporting methods check that gate on the
 * calling thread, then build one string dictionary per event on a background thread and pass it to
 * Analytics2.LogEventWithParameters. Exceptions thrown while checking or scheduling go to
 * AppCore.ErrorReporter. InitializeService and StartSync pass straight through to Analytics2. The
 * nested ReportLabels classes only hold text read from the string table when each class is
 * initialized.
 */
using System;
using System.Collections.Generic;
using App.Localization;

namespace App.Helpers
{
    internal static class TroubleCodeReporter
    {
        /// <summary>
        /// Both flags must be true; if either is false, ReportTroubleCodes and
        /// UploadUsageStatistics send nothing.
        /// </summary>
        internal static bool IsDiagnosticsEnabled
        {
            get
            {
                return AppCore.Preferences.ConnectionPreferences.IsEnabled && AppCore.Preferences.ConnectionPreferences.ShareVehicleData;
            }
        }

        /// <summary>
        /// Events are sent only when reporting is enabled, at least one code exists, the connection
        /// mode is not Demo, a vehicle is given, and its VIN is not recognised by
        /// VehicleConnector.IsOBDLinkSsid. One event is logged per code, so three codes produce
        /// three events. Exceptions thrown inside the background delegate fall outside this try
        /// block.
        /// </summary>
        internal static void ReportTroubleCodes(ApplicationModel.TroubleCodeResult troubleCodes, Sensors.Vehicle? vehicle)
        {
            try
            {
                if (IsDiagnosticsEnabled && troubleCodes.GetCodeCount() > 0 &&
                    AppCore.Clock.GetOptions().GetConnectionMode() != ApplicationModel.ConnectionMode.Demo &&
                    vehicle != null && !VehicleConnector.IsOBDLinkSsid(vehicle.GetVin()))
                {
                    ThreadHelper.RunInBackground(
                        () =>
                        {
                            // troubleCodes and vehicle are captured and read later on the
                            // background thread, after this method has returned.
                            foreach (var code in troubleCodes.GetTroubleCodes())
                            {
                                // A new dictionary is built for each code; Dictionary.Add throws
                                // on a repeated key, so the string-table keys used here must all
                                // differ.
                                var custom7Message = new System.Collections.Generic.Dictionary<string, string>();
                                custom7Message.Add(StringTable.ReadTextBlock082(), code.Code);
                                custom7Message.Add(StringTable.ReadTextBlock083(), code.Status.ToString());
                                custom7Message.Add(StringTable.ReadTextBlock084(), code.Description);
                                custom7Message.Add(StringTable.ReadTextBlock085(), code.Category);
                                custom7Message.Add(StringTable.ReadTextBlock086(), vehicle.GetName());
                                // Calibration ids are added only when the vehicle has a VIN and
                                // VinValidator accepts it; otherwise the event goes out without
                                // that entry.
                                if (vehicle.HasVin() && ApplicationModel.VinValidator.IsValid(vehicle.GetVin()))
                                {
                                    custom7Message.Add(StringTable.ReadTextBlock087(), IConfigurationManager.Manager.GetCalibrationIds(vehicle.GetVin()));
                                }
                                Analytics2.LogEventWithParameters(StringTable.ReadTextBlock088(), custom7Message);
                            }
                        }
                    );
                }
            }
            catch (System.Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        /// <summary>
        /// Logs a single event describing the connection mode, the device stack version, type and
        /// status code, an optional message, and the adapter type's description.
        /// </summary>
        internal static void UploadUsageStatistics()
        {
            try
            {
                if (IsDiagnosticsEnabled)
                {
                    ThreadHelper.RunInBackground(
                        () =>
                        {
                            // Device info is read once and reused for each field below, so all
                            // values come from the same snapshot.
                            var s7cRes = AppCore.Clock.GetDeviceInfo();
                            var custom6Message = new System.Collections.Generic.Dictionary<string,string>();
                            custom6Message.Add(StringTable.ReadTextBlock075(), AppCore.Clock.GetOptions().GetConnectionMode().ToString());
                            custom6Message.Add(StringTable.ReadTextBlock076(), s7cRes.GetStackVersion());
                            custom6Message.Add(StringTable.ReadTextBlock077(), s7cRes.GetDeviceType().ToString());
                            custom6Message.Add(StringTable.ReadTextBlock078(), s7cRes.GetStatusCode());
                            // The message entry is left out when the message is null or empty, so
                            // the event then carries one entry fewer.
                            if (!string.IsNullOrEmpty(s7cRes.GetMessage()))
                            {
                                custom6Message.Add(StringTable.ReadTextBlock079(), s7cRes.GetMessage());
                            }
                            // The value is the resource description of the connection's adapter
                            // type, taken at the moment the delegate runs.
                            var firmwareVersion = WelmeBex.Resources.ResourceUtilities.GetDescription(AppCore.Clock.GetConnection().GetAdapterType());
                            custom6Message.Add(StringTable.ReadTextBlock080(), firmwareVersion);
                            Analytics2.LogEventWithParameters(StringTable.ReadTextBlock081(), custom6Message);
                        }
                    );
                }
            }
            catch (System.Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }


        internal static void InitializeService(Android.Content.Context context)
        {
            Analytics2.Initialize(context);
        }

        /// <summary>
        /// Only logs a parameterless event whose name is trackingId.
        /// </summary>
        internal static void StartSync(string trackingId)
        {
            Analytics2.LogSimpleEvent(trackingId);
        }

        /// <summary>
        /// Each field is read from the string table once, when its class is initialized, and never
        /// changes afterwards.
        /// </summary>
        internal static class ReportLabels
        {
            internal static readonly string ReportTitle = StringTable.ReadTextBlock089();

            internal static class ShareLabels
            {
                internal static readonly string ShareTitle = StringTable.DecodeText1112();
                internal static readonly string ShareText = StringTable.ReadTextBlock034();
            }

            internal static class LogLabels
            {
                internal static readonly string LogTitle = StringTable.ReadTextBlock033();
            }

            internal static class EmailLabels
            {
                internal static readonly string EmailTitle = StringTable.ReadTextBlock032();
            }

            internal static class VehicleLabels
            {
                internal static readonly string VehicleTitle = StringTable.DecodeText008();
                internal static readonly string VehicleIdentifier = StringTable.DecodeText175();
                internal static readonly string VehicleModel = StringTable.ReadTextBlock026();
                internal static readonly string VehicleMake = StringTable.ReadTextBlock027();
                internal static readonly string VehicleYear = StringTable.ReadTextBlock028();
                internal static readonly string VehicleEngine = StringTable.ReadTextBlock029();
                internal static readonly string VehicleBody = StringTable.ReadTextBlock030();
                internal static readonly string VehicleFuel = StringTable.DecodeText0732();
                internal static readonly string VehicleDevice = StringTable.ReadTextBlock031();
            }

            internal static class ConnectionLabels
            {
                internal static readonly string ConnectionTitle = StringTable.ReadTextBlock022();
                internal static readonly string ConnectionState = StringTable.ReadTextBlock023();
                internal static readonly string ConnectionError = StringTable.ReadTextBlock024();
                internal static readonly string ConnectionRetry = StringTable.ReadTextBlock025();
            }

            internal static class TripLabels
            {
                internal static readonly string TripTitle = StringTable.ReadTextBlock018();
                internal static readonly string TripStart = StringTable.ReadTextBlock019();
                internal static readonly string TripEnd = StringTable.ReadTextBlock020();
                internal static readonly string TripDistance = StringTable.ReadTextBlock021();
            }

            internal static class StatusLabels
            {
                internal static readonly string StatusTitle = StringTable.DecodeText176();
                internal static readonly string StatusOk = StringTable.ReadTextBlock014();
                internal static readonly string StatusWarning = StringTable.ReadTextBlock015();
                internal static readonly string StatusError = StringTable.ReadTextBlock016();
                internal static readonly string StatusUnknown = StringTable.ReadTextBlock017();
            }

            internal static class ServiceLabels
            {
                internal static readonly string ServiceTitle = StringTable.ReadTextBlock010();
                internal static readonly string ServiceStart = StringTable.ReadTextBlock011();
                internal static readonly string ServiceStop = StringTable.ReadTextBlock012();
                internal static readonly string ServiceRestart = StringTable.ReadTextBlock013();
            }
        }
    }
}
