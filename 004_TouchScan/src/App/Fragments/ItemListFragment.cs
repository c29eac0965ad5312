/*
 * Lists the error reporter's stored messages and offers an options menu to clear them or, when
 * debugging is enabled, to send debug information. ReloadMessages disposes any existing adapter
 * and builds a new one from the current messages, and both view creation and clearing go through
 * it.
 */
using System;

using Android.Views;
using Android.Widget;

using App.Helpers;
using Dashboards;
using WelmeBex.Mobile.Applications;

using global::AndroidX.Fragment.App;

namespace App.Fragments
{
[Android.Runtime.Register("mlf")]
partial class ItemListFragment: ListFragment
{
  public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
  {
    FragmentActivity activity = Activity;

    try
    {
      View view = inflater.Inflate(Resource.Layout.MessageLog, container, false);

      ReloadMessages();

      return view;
    } catch (Exception exception) {
      AppCore.ErrorReporter.ShowErrorOnActivity(activity, exception);
    }

    return null;
  }

  private void ReloadMessages()
  {
    if (ListAdapter != null)
    {
      ((IDisposable)ListAdapter).Dispose();
    }

    ListAdapter = new ItemAdapter(Activity, Resource.Layout.MessageLogRow, AppCore.ErrorReporter.GetMessages());
  }
  
	public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
	{
    base.OnCreateOptionsMenu(menu, inflater);
    
		inflater.Inflate(Resource.Menu.MessageLogMenu, menu);

		// The send item stays in the menu but is hidden unless the debugging preference is on.
		menu.FindItem(Resource.Id.MessageLogOptionsMenu_SendDebugInformation).SetVisible(AppCore.Preferences.ConnectionPreferences.EnableDebugging);
	}
	
  public override bool OnOptionsItemSelected(IMenuItem item)
  {
    try
    {
      switch (item.ItemId)
      {
      case Resource.Id.MessageLogOptionsMenu_ClearLogs:
        AppCore.ErrorReporter.ClearMessages();
        // Reloading after the clear rebuilds the adapter from the now-empty message store.
        ReloadMessages();
        return true;
      case Resource.Id.MessageLogOptionsMenu_SendDebugInformation:
        FeedbackMailer.PromptForDescription(Activity);
        return true;
      default:
        return base.OnOptionsItemSelected(item);
      }
    } catch (Exception exception) {
      AppCore.ErrorReporter.ShowErrorOnActivity(Activity, exception);
    }

    // Reached only when a handler threw; the error has already been shown to the user.
    return false;
  }
}
}
