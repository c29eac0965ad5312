/*
 * Shows release notes for versions newer than the last one the user was alerted about.
 * TryBuildUpdateMessage reads the stored last-alerted version, overwrites it with the running
 * version, filters the built-in note list with IsNew and groups the survivors by version, newest
 * first. UpdateMessageBuilder turns those groups into an HTML report, and ShowUpdateDialog opens
 * it in WebviewActivity only when at least one note qualified. Because the preference is
 * overwritten before filtering, each version's notes are offered once.
 */
using App.Localization;
using Android.App;
using Android.Content;
using Android.Util;
using WelmeBex.Mobile.Applications.Settings;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Sensors;
using Reports;

namespace App.Helpers {
    static class UpdateAlerts {

        private static readonly string headingFormat = StringTable.DecodeText157();
        private static readonly string itemFormat    = StringTable.DecodeText158();
        private static readonly string titleFormat   = StringTable.DecodeText159();

        private static bool                             TryBuildUpdateMessage(out HtmlReport message) {
            string lastVersionAlerted = AppCore.Preferences.ConnectionPreferences.LastVersionAlerted;
            // Throws if the running version name is not a dotted numeric version.
            var version       = new Version(AppCore.VersionName);
            // An unset or unparsable stored value leaves the flag false, which switches IsNew to
            // the first-run rule.
            var lastAlertedVersionSet = Version.TryParse(lastVersionAlerted, out var lastAlertedVersion);
            // Saved before filtering, so the next call compares against this version whether or
            // not any note qualifies.
            AppCore.Preferences.ConnectionPreferences.LastVersionAlerted = AppCore.VersionName;

            // GroupBy keeps the order in which keys first appear, so the groups stay newest first
            // after the descending sort.
            var versions = Updates.Where(note => IsNew(note, lastAlertedVersionSet, lastAlertedVersion)).OrderByDescending(note => note.Version).GroupBy(note => note.Version).ToList();
            if (versions.Any())
            {
                message = UpdateMessageBuilder.Build(versions);
                return true;
            }
            else
            {
                message = null;
                return false;
            }
        }

        /// <summary>
        /// With a stored version a note must be strictly newer: stored 2.1 admits 2.2 but not 2.1.
        /// Without one a note must be at or above the running version: running 2.2 admits 2.2 and
        /// later, so a first install sees no older notes. In both cases a non-null Condition must
        /// also return true.
        /// </summary>
        private static bool                             IsNew(UpdateNote note, bool lastAlertedVersionSet, Version lastAlertedVersion) {
            return ((
                        (!lastAlertedVersionSet && note.Version >= new Version(AppCore.VersionName))
                     || (lastAlertedVersionSet &&  note.Version >  lastAlertedVersion)
                   ) && (
                        note.Condition == null || note.Condition()
                   ));
        }

        /// <summary>
        /// Iterator that creates fresh notes on each enumeration; a note takes a version, its text
        /// and an optional condition that gates it.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<UpdateNote> Updates {
            get {
                yield return new UpdateNote(new Version(StringTable.ReadTextBlock063()), StringTable.ReadTextBlock064(), SupportedDeviceCheck.HasSupportedDevice);
                yield return new UpdateNote(new Version(StringTable.ReadTextBlock065()), StringTable.ReadTextBlock066(), null);
            }
        }

        internal static void ShowUpdateDialog(Activity activity) {
            if (TryBuildUpdateMessage(out var message)) {
                Intent intent = new Intent(activity, typeof(WebviewActivity));
                intent.PutExtra(WebviewActivity.TitleExtraKey, string.Empty);
                intent.PutExtra(WebviewActivity.HtmlExtraKey, message.GetHtml());
                activity.StartActivity(intent);
            }
        }

        /// <summary>
        /// Holds either a single Name or a Notes array; the builder prints every Notes line when
        /// the array is set, otherwise the Name.
        /// </summary>
        private class   UpdateNote {

            internal     Version    Version    { get; private set; }
            internal     string     Name       { get; private set; }
            internal     string[]   Notes      { get; private set; }
            internal     Func<bool> Condition  { get; private set; }

            internal UpdateNote(Version version, string name, Func<bool> condition) {
                Version    = version;
                Name       = name;
                Condition  = condition;

            }
            internal UpdateNote(Version version, string[] notes, Func<bool> condition) {
                Version   = version;
                Notes     = notes;
                Condition = condition;

            }

        }

        private static class SupportedDeviceCheck {
            /// <summary>
            /// True when any product from the purchase service has one of the four listed names;
            /// the names are read again for each product checked.
            /// </summary>
            internal static bool   HasSupportedDevice() => AppCore.PurchaseService.GetProductViewModels().Any(feature => feature.Name == StringTable.ReadTextBlock006() ||
                                                                                              feature.Name == StringTable.ReadTextBlock007() ||
                                                                                              feature.Name == StringTable.ReadTextBlock008() ||
                                                                                              feature.Name == StringTable.ReadTextBlock009());
        }

        private static class UpdateMessageBuilder {
            /// <summary>
            /// Each group gets an opening block, a heading built from the group's version, one item
            /// line per note or note line, and a closing block. A null list yields a report holding
            /// only the background colour, while an empty list still gets the title.
            /// </summary>
            internal static HtmlReport          Build(List<IGrouping<Version, UpdateNote>> groups)                {
                var answer = new HtmlReport(null);

                if (groups != null)
                {
                    answer.Add(new HtmlBlock(string.Format(titleFormat, WelmeBex.Resources.General.Strings.ImportantUpdatesCaption)));
                    answer.AddLineBreak();
                    foreach (var buildGroup in groups)
                    {
                        answer.Add(new HtmlBlock(StringTable.ReadTextBlock067()));
                        answer.Add(new HtmlLine(string.Format(headingFormat, string.Format(StringTable.ReadTextBlock068(), buildGroup.Key))));

                        foreach (var buildUpdate in buildGroup)
                        {
                            if (buildUpdate.Notes != null)
                            {
                                foreach (var line in buildUpdate.Notes)
                                {
                                    answer.Add(new HtmlLine(string.Format(itemFormat, line)));
                                }
                                answer.AddLineBreak();
                            }
                            else
                            {
                                answer.Add(new HtmlLine(string.Format(itemFormat, buildUpdate.Name)));
                                answer.AddLineBreak();
                            }
                        }

                        answer.Add(new HtmlBlock(StringTable.ReadTextBlock069()));
                        
                    }

                }

                answer.SetBackgroundColor(Convert.ToInt32(3487285)); 

                return answer;
            }
        }
    }
}
