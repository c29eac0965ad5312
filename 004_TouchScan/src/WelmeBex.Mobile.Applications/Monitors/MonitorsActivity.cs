/*
 * Shows four diagnostic tabs inside the shared TabbedActivity. GetTabTitles supplies the tab
 * titles, and CreateTabs pairs each tab with a fragment factory, a caption and a trip label.
 * OnCreate then lets the pager keep the off-screen pages. Any exception during creation is logged
 * and not rethrown.
 */
using Android.App;
using Android.Content.PM;

using App.Diagnostics;
using App.Helpers;
using App.Localization;
using Dashboards;
using WelmeBex.Resources.General;
using Fragment = AndroidX.Fragment.App.Fragment;
using System;

namespace WelmeBex.Mobile.Applications.Monitors {
    /// <summary>
    /// Listing orientation and screen-size changes means Android hands these to the running
    /// activity instead of destroying and recreating it on rotation.
    /// </summary>
    [Activity(
        Label = "Monitors",
        Theme = "@style/Theme.AppCompat",
        ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.ScreenSize
    )]
    public class MonitorsActivity : TabbedActivity {
        #region Local Overrides
        internal override int LayoutResourceId { get { return Resource.Layout.Monitors; } }
		#endregion

		#region Static Fields
		/// <summary>
		/// Each caption is read from StringTable once, when the type is first used, and then shared
		/// by every instance.
		/// </summary>
		static private readonly string otherTestResultsCaption = StringTable.DecodeText054();
		static private readonly string oxygenSensorsPanelCaption = StringTable.DecodeText055();
		static private readonly string mode06PanelCaption = StringTable.DecodeText056();
		static private readonly string mode09PanelCaption = StringTable.DecodeText057();
		#endregion

		#region Rewire Function References
		protected override void OnCreate(Android.OS.Bundle bundle) {
            try {
                base.OnCreate(bundle);

                // With four tabs, keeping three pages beside the current one covers every page, so
                // switching tabs does not rebuild the fragments.
                Pager.OffscreenPageLimit = 3;
            }
            catch (Exception ex) {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

		/// <summary>
		/// The titles are listed in the same order as the tabs built by CreateTabs.
		/// </summary>
		override protected string[] GetTabTitles() {
			return new string[] { Strings.MonitorTestsText, Strings.O2SensorsText, Strings.Mode06Text, Strings.Mode09Text };
		}

		/// <summary>
		/// Each tab holds a lambda, not a fragment, so a fresh fragment instance is made every time
		/// the factory is invoked.
		/// </summary>
		override protected NavigationTab[] CreateTabs() {
			return new NavigationTab[] {
				new NavigationTab((() => (Fragment)new ReadinessListFragment()), otherTestResultsCaption, TroubleCodeReporter.ReportLabels.TripLabels.TripTitle),
				new NavigationTab((() => (Fragment)new OxygenSensorFragment()), oxygenSensorsPanelCaption, TroubleCodeReporter.ReportLabels.TripLabels.TripStart),
				new NavigationTab((() => (Fragment)new OnboardMonitorFragment()), mode06PanelCaption, TroubleCodeReporter.ReportLabels.TripLabels.TripEnd),
				new NavigationTab((() => (Fragment)new VehicleInfoFragment()), mode09PanelCaption, TroubleCodeReporter.ReportLabels.TripLabels.TripDistance)
			};
		}
		#endregion
	}
}
