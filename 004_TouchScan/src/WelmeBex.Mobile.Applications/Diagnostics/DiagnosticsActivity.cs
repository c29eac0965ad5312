/*
 * Shows a four-tab diagnostics screen on Android for trouble codes, freeze frame, PID values and a
 * report. The base tabbed activity inflates the layout, and the two overrides supply tab titles
 * and tabs listed in the same order.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using App.Helpers;
using App.Items;
using App.Localization;
using Dashboards;
using System;

namespace WelmeBex.Mobile.Applications.Diagnostics
{
    /// <summary>
    /// Declaring orientation and screen-size changes stops Android from recreating the activity on
    /// rotation, so open tabs keep their state.
    /// </summary>
    [Activity(Label = "Diagnostics", Theme = "@style/Theme.AppCompat", ConfigurationChanges = ConfigChanges.Orientation
        | ConfigChanges.ScreenSize)]
    public class DiagnosticsActivity : TabbedActivity
    {
        private static readonly string TroubleCodesFragmentTag = StringTable.DecodeText57();
        private static readonly string FreezeFrameFragmentTag = StringTable.DecodeText58();
        private static readonly string PIDResultsFragmentTag = StringTable.DecodeText59();
        private static readonly string ReportFragmentTag = StringTable.DecodeText60();

        internal override int LayoutResourceId => Resource.Layout.Diagnostics;

        protected override void OnCreate(Bundle bundle)
        {
            try
            {
                // Base setup runs before Pager is touched below.
                base.OnCreate(bundle);
                // With four pages, a limit of three keeps every other page alive while one is
                // shown, so switching tabs does not rebuild fragments.
                Pager.OffscreenPageLimit = 3;
            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so the activity stays open even if
                // setup failed partway.
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        protected override string[] GetTabTitles() => new[]
        {
            WelmeBex.Resources.General.Strings.TroubleCodesText,
            WelmeBex.Resources.General.Strings.FreezeFrameText,
            WelmeBex.Resources.General.Strings.PidValuesText,
            WelmeBex.Resources.General.Strings.ReportText,
        };

        /// <summary>
        /// Each tab holds a factory lambda, so its fragment is built only when the factory is
        /// invoked, and a new instance each time.
        /// </summary>
        protected override NavigationTab[] CreateTabs() => new[]
        {
            new NavigationTab(() => new TroubleCodesFragment(), TroubleCodesFragmentTag, TroubleCodeReporter.ReportLabels.ConnectionLabels.ConnectionTitle),
            new NavigationTab(() => new FreezeFrameFragment(), FreezeFrameFragmentTag, TroubleCodeReporter.ReportLabels.ConnectionLabels.ConnectionState),
            new NavigationTab(() => new ConfigurationListFragment(), PIDResultsFragmentTag, TroubleCodeReporter.ReportLabels.ConnectionLabels.ConnectionError),
            new NavigationTab(() => new DiagnosticReportFragment(), ReportFragmentTag, TroubleCodeReporter.ReportLabels.ConnectionLabels.ConnectionRetry),
        };
    }
}
