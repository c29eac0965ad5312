/*
 * Shows yes/no and OK dialogs over the current activity, posting each to the UI thread through the
 * guarded helper so an exception thrown while showing one is logged rather than propagated.
 */
using Android.App;
using System;
using WelmeBex.Mobile.Applications;

namespace App.Helpers {
    static class Dialogs {

        internal  static void ShowYesNo(string title, string message, Action onYesClicked, Action onNoClicked) => ThreadHelper.PostToUiThreadGuarded(() => DialogHelper.ShowYesNoDialog(StaticApplication.CurrentActivity, message, title, onYesClicked, onNoClicked));
        internal  static void ShowOk(string title, string message, Action okClicked = null                  ) => ThreadHelper.PostToUiThreadGuarded(() => DialogHelper.ShowOkDialog(StaticApplication.CurrentActivity, message, title, okClicked));
    }
}
