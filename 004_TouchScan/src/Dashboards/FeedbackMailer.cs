/*
 * Builds outgoing intents that carry the _SupportEmailAddress recipient, a ProductName-based
 * subject, a body and the report file from AppCore.ErrorReporter.BuildReport, then launches them
 * through a chooser. ComposeSupportEmail gathers version, OS, device and active-vehicle details on
 * a background thread, then returns to the activity's UI thread to attach the report and start the
 * chooser. PromptForDescription asks for text when external storage is writable and passes it to
 * SendProblemDescription, which builds the same kind of intent on the calling thread. On Nougat
 * and later the report is shared through a FileProvider content URI with a read grant; earlier
 * versions get a URI made by prefixing the raw path.
 */
using System;
using System.Text;
using Android.App;
using AndroidX.Core.Content;
using Android.Content;
using Android.Widget;
using App.Helpers;
using App.Localization;
using Localization;


#nullable enable

namespace Dashboards
{
    static class FeedbackMailer
    {
        /// <summary>
        /// Read from the string table once and used as the only recipient by both intent builders.
        /// </summary>
        private static readonly string _SupportEmailAddress = StringTable.DecodeText234();

        /// <summary>
        /// A null or whitespace errorMessage leaves the error line out of the body; everything else
        /// is added regardless.
        /// </summary>
        internal static void ComposeSupportEmail(Android.App.Activity activity, string? errorMessage = null)
        {
            Intent intent = new Intent(StringTable.DecodeText136());
            intent.SetType(StringTable.DecodeText235());
            intent.PutExtra(StringTable.DecodeText236(), new string[] { _SupportEmailAddress });
            intent.PutExtra(StringTable.DecodeText137(), string.Format(StringTable.DecodeText239(), AppCore.ProductName));
            // The body and the report are built off the UI thread, and the intent is finished back
            // on the activity's UI thread, where the chooser and toast are shown.
            ThreadHelper.RunInBackground(() =>
            {
                var builder = new StringBuilder();

                builder.AppendLine(StringTable.ReadTextBlock090());
                builder.AppendLine();
                builder.AppendLine();
                builder.AppendLine();
                builder.AppendLine();
                builder.AppendLine(StringTable.ReadTextBlock091());
                if (!string.IsNullOrWhiteSpace(errorMessage))
                    builder.AppendLine(StringTable.ReadTextBlock092() + errorMessage);
                builder.AppendLine(StringTable.ReadTextBlock093() + AppCore.FullVersion);
                builder.AppendLine(StringTable.ReadTextBlock094());
                builder.AppendLine(StringTable.ReadTextBlock095() + global::Android.OS.Build.VERSION.Release);
                builder.AppendLine(StringTable.ReadTextBlock096() + global::Android.OS.Build.Model);
                // The active vehicle line is added only when the data cache currently has a
                // vehicle.
                var device = AppCore.ConnectionService.GetActiveVehicle();
                if (device != null)
                    builder.AppendLine(StringTable.ReadTextBlock097() + device.GetName());
                string? logFilePath = null;

                // A null or empty result means no attachment is added, but the chooser below is
                // still started.
                logFilePath = AppCore.ErrorReporter.BuildReport();

                ThreadHelper.RunOnActivityUiThread(activity, () =>
                {
                    intent.PutExtra(StringTable.DecodeText238(), builder.ToString());
                    if (!string.IsNullOrEmpty(logFilePath))
                    {
                        // Android 7 and later reject file URIs passed between apps, so a content
                        // URI is created whose authority is the package name plus a string-table
                        // suffix; it must match a provider the app declares.
                        if (AndroidVersion.IsNougatOrLater)
                        {
                            using (var file = new Java.IO.File(logFilePath))
                            {
                                var authority = activity.ApplicationInfo.PackageName + StringTable.DecodeText138();
                                var uri = FileProvider.GetUriForFile(activity, authority, file);
                                intent.PutExtra(StringTable.DecodeText139(), uri);
                                // SetFlags replaces any flags already on the intent rather than
                                // adding to them.
                                intent.SetFlags(ActivityFlags.GrantReadUriPermission);
                            }
                        }
                        else
                        {
                            intent.PutExtra(StringTable.DecodeText139(), Android.Net.Uri.Parse(StringTable.DecodeText140() + logFilePath));
                        }
                    }
                    try
                    {
                        // ActivityNotFoundException is raised when no installed app can handle the
                        // intent; the user then sees a short toast instead.
                        activity.StartActivity(Intent.CreateChooser(intent, StringTable.DecodeText141()));
                    }
                    catch (ActivityNotFoundException)
                    {
                        Toast.MakeText(activity, StringTable.DecodeText142(), ToastLength.Short)?.Show();
                    }
                });
            });
        }

        internal static void PromptForDescription(Android.App.Activity activity)
        {
            // If external storage is not writable, no dialog appears and a long toast is shown
            // instead.
            if (ExternalStorage.IsExternalStorageWritable)
            {
                DialogHelper.ShowInputDialog(activity, WelmeBex.Resources.General.Strings.PleaseDescribeTheProblemYouAreHavingText, WelmeBex.Resources.General.Strings.SendDebugInformationText, description => SendProblemDescription(activity, description), null);
            }
            else
            {
                Toast.MakeText(activity, UiText.LocalText25, ToastLength.Long)?.Show();
            }
        }

        /// <summary>
        /// Null or whitespace input shows an error dialog and sends nothing. BuildReport runs on
        /// the calling thread. The chooser is started only inside the branch that has a report
        /// path, so a null or empty path ends the method without any message.
        /// </summary>
        private static void SendProblemDescription(Android.App.Activity activity, string? enteredText)
        {
            if (string.IsNullOrWhiteSpace(enteredText))
            {
                DialogHelper.ShowOkDialog(activity, WelmeBex.Resources.General.Strings.YouMustEnterADescriptionOfTheProblemBeforeSendingDebugLogText, WelmeBex.Resources.General.Strings.ErrorCaption, null);
                return;
            }
            var intent = new Intent(StringTable.DecodeText136());
            intent.SetType(StringTable.DecodeText235());
            intent.PutExtra(StringTable.DecodeText236(), new string[] { _SupportEmailAddress });
            intent.PutExtra(StringTable.DecodeText137(), string.Format(StringTable.DecodeText237(), AppCore.ProductName));
            intent.PutExtra(StringTable.DecodeText238(), enteredText);
            string? logFilePath = AppCore.ErrorReporter.BuildReport();

            if (!string.IsNullOrEmpty(logFilePath))
            {
                if (AndroidVersion.IsNougatOrLater)
                {
                    // The Java file wrapper is disposed as soon as the content URI has been
                    // created from it.
                    using (var file = new Java.IO.File(logFilePath))
                    {
                        var authority = activity.ApplicationInfo.PackageName + StringTable.DecodeText138();
                        var uri = FileProvider.GetUriForFile(activity, authority, file);
                        intent.PutExtra(StringTable.DecodeText139(), uri);
                        intent.SetFlags(ActivityFlags.GrantReadUriPermission);
                    }
                }
                else
                {
                    intent.PutExtra(StringTable.DecodeText139(), Android.Net.Uri.Parse(StringTable.DecodeText140() + logFilePath));
                }
                try
                {
                    activity.StartActivity(Intent.CreateChooser(intent, StringTable.DecodeText141()));
                }
                catch (ActivityNotFoundException)
                {
                    Toast.MakeText(activity, StringTable.DecodeText142(), ToastLength.Short)?.Show();
                }
            }
        }
    }
}
