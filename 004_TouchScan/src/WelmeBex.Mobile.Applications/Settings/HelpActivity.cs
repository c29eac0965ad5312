/*
 * Shows a fixed help menu of three rows: connection, dashboard management and enhanced
 * diagnostics. Each row carries a title resource id and an asset location. Tapping a row starts
 * WebviewActivity with those two values as extras, and the screen is kept on while this activity
 * is shown.
 */
using System;
using System.Collections.Generic;
using Adapters;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using App.Helpers;
using App.Localization;
using Dashboards;

namespace WelmeBex.Mobile.Applications.Settings
{
  [Activity(Label = "Help")]
  public class HelpActivity : CommonListActivity
  {
    /// <summary>
    /// The three asset keys are read from StringTable once, in the static constructor, on first use
    /// of this class. They are passed on as the URL extra for the web view.
    /// </summary>
    internal static class HelpPageKeys
    {
      internal static readonly string ConnectionKey;
      internal static readonly string DashboardKey;
      internal static readonly string DiagnosticsKey;
      static HelpPageKeys()
      {
        ConnectionKey = StringTable.DecodeText151();
        DashboardKey = StringTable.DecodeText0952();
        DiagnosticsKey = StringTable.ReadTextBlock042();
      }
    } 

    /// <summary>
    /// A list row whose base NameItem supplies the row text, plus the web view title resource id
    /// and the asset location passed on when the row is tapped.
    /// </summary>
    private class HelpItem : NameItem
    {
      public HelpItem(string rowTitleText, int webviewTitleResource, string assetFileLocation) : base(rowTitleText)
      {
        WebviewTitleResource = webviewTitleResource;
        AssetFileLocation = assetFileLocation;
      }

      private int _webviewTitleResource;
      public int WebviewTitleResource
      {
        get{return _webviewTitleResource;}
        private set{_webviewTitleResource=value;}
      }

      private string _assetFileLocation;
      public string AssetFileLocation
      {
        get{return _assetFileLocation;}
        private set{_assetFileLocation=value;}
      }
    }

    protected override void OnCreate(Bundle savedInstanceState)
    {
      base.OnCreate(savedInstanceState);
      WindowHelper.KeepScreenOn(this.Window);

      this.SetContentView(Resource.Layout.Help);

      try
      {
        // A failure while building the list is logged, and the title is still set below.
        FillList();
      }
      catch (Exception ex){
        AppCore.ErrorReporter.LogException(ex);
      }

      this.SetTitle(Resource.String.HelpText);
    }

    protected override void OnListItemClick(ListView l, View v, int position, long id)
    {
      try
      {
        // The tapped position is resolved through the adapter. Any row that is not a HelpItem is
        // ignored.
        object data = (((NameStringAdapter)l.Adapter).FindNameAt(position));
        HelpItem val = data as HelpItem;
        if (val != null)
        {
          Intent intent = new Intent(this, typeof(WebviewActivity));
          intent.PutExtra(WebviewActivity.TitleExtraKey, val.WebviewTitleResource);
          intent.PutExtra(WebviewActivity.UrlExtraKey, val.AssetFileLocation);
          StartActivity(intent);
        }

      }
      catch (Exception ex){
        AppCore.ErrorReporter.LogException(ex);
      }
    }

    private void FillList()
    {
      List<object> things = new List<object>();
      // The order of these three Add calls fixes each item's position in the list.
      things.Add(new HelpItem(WelmeBex.Resources.General.Strings.ConnectionText, Resource.String.ConnectionHelpText, HelpPageKeys.ConnectionKey));
      things.Add(new HelpItem(WelmeBex.Resources.General.Strings.DashboardManagementText, Resource.String.DashboardManagementHelpText, HelpPageKeys.DashboardKey));
      things.Add(new HelpItem(WelmeBex.Resources.General.Strings.EnhancedDiagnosticsCaption, Resource.String.EnhancedDiagnosticsHelpCaption, HelpPageKeys.DiagnosticsKey));
      ListAdapter = new NameStringAdapter(this, Resource.Layout.HelpRow, Resource.Id.HelpRow_TitleText, things);
    }
  }
}
