/*
 * Hosts five tabs of logged data: graphs, trip stats, trips, log files and messages. Each tab is
 * built by a factory with its own tag and status label, and the graph factory also keeps the
 * created fragment in a field. Back presses consult that fragment and, while graphing and logging
 * are both active, ask the user before leaving and reset the graphs on confirmation.
 */
using System;
using Android.App;
using Android.Content.PM;
using Android.Content;
using Android.OS;

using App.Fragments;
using App.Helpers;
using App.Localization;
using Dashboards;
using WelmeBex.Resources.General;

using Fragment = global::AndroidX.Fragment.App.Fragment;

namespace WelmeBex.Mobile.Applications.Logs
{
  [Activity(Label = "Logs", Theme = "@style/Theme.AppCompat", ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
  public partial class LogsActivity : TabbedActivity
  {
    private static readonly string graphsTag = StringTable.DecodeText64();
    private static readonly string tripStatsTag = StringTable.DecodeText65();
    private static readonly string tripsTag = StringTable.DecodeText66();
    private static readonly string filesTag = StringTable.DecodeText67();
    private static readonly string messagesTag = StringTable.DecodeText68();

    internal override int LayoutResourceId
    {
      get
      {
        return Resource.Layout.Logs;
      }
    }

    protected override void OnCreate(Bundle bundle)
    {
      try
      {
        base.OnCreate(bundle);

        // With five tabs, a limit of 4 pages on each side of the current one keeps all five
        // fragments alive, so the graph tab is not torn down when the user swipes away.
        Pager.OffscreenPageLimit = 4;
      } catch (Exception exception) {
        AppCore.ErrorReporter.LogException(exception);
      }
    }

    public override void OnBackPressed()
    {
      // The activity closes straight away unless a graph fragment exists, its data source is
      // active and event logging is active; only then is the warning shown.
      if (graphFragment == null || !graphFragment.IsDataSourceActive || !AppCore.EventSource.IsLoggingActive())
      {
        base.OnBackPressed();
      }
      else
      {
        DialogHelper.ShowYesNoDialog(this, Strings.GraphingActiveWarningMessageText, Strings.GraphingActiveText, new EventHandler<DialogClickEventArgs>(OnGraphingWarningConfirmed));
      }
    }

    protected override string[] GetTabTitles()
    {
      // Titles are listed in the same order as the tabs from CreateTabs, index for index.
      return new string[] { Strings.GraphsText, Strings.TripStatsText, Strings.TripsText, Strings.FilesText, Strings.MessagesText };
    }

    protected override NavigationTab[] CreateTabs()
    {
      // Only the graph tab uses a named method as its factory, because that method also stores the
      // fragment for the back-press check.
      return new NavigationTab[] { new NavigationTab(CreateGraphFragment, graphsTag, TroubleCodeReporter.ReportLabels.StatusLabels.StatusTitle), new NavigationTab(() => new TripStatsFragment(), tripStatsTag, TroubleCodeReporter.ReportLabels.StatusLabels.StatusOk), new NavigationTab(() => new GaugeFragment(), tripsTag, TroubleCodeReporter.ReportLabels.StatusLabels.StatusWarning), new NavigationTab(() => new LogFilesFragment(), filesTag, TroubleCodeReporter.ReportLabels.StatusLabels.StatusError), new NavigationTab(() => new ItemListFragment(), messagesTag, TroubleCodeReporter.ReportLabels.StatusLabels.StatusUnknown) };
    }

    private void OnGraphingWarningConfirmed(object o, DialogClickEventArgs args)
    {
      try
      {
        // Declining the warning does nothing, so the activity stays open and graphing continues.
        if (args.Which == (int)DialogButtonType.Positive)
        {
          graphFragment.ResetGraphs();

          base.OnBackPressed();
        }
      } catch (Exception exception) {
        AppCore.ErrorReporter.ShowErrorOnActivity(this, exception);
      }
    }

    private Fragment CreateGraphFragment()
    {
      // The field is overwritten each time the factory runs, so it refers to the latest graph
      // fragment and stays null until that tab is first created.
      graphFragment = new SensorGraphFragment();

      return graphFragment;
    }
  }
}
