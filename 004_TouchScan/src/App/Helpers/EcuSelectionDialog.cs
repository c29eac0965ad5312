using System;
using System.Linq;
using System.Threading;
using Android.App;
using ApplicationModel;

namespace App.Helpers
{
    /// <summary>
    /// Asks the user which of the modules that answer the app reads first, and waits for the answer
    /// </summary>
    internal class EcuSelectionDialog
    {
        private const int AnswerTimeoutMs = 60000;

        private readonly Activity activity;

        internal EcuSelectionDialog(Activity activity)
        {
            this.activity = activity;
        }

        /// <summary>
        /// Shows the modules of <paramref name="selection"/> on the UI thread and, called from another thread, waits until the
        /// user picks one (or a minute passes: the first stays chosen); the choice goes back into <paramref name="selection"/>
        /// </summary>
        internal void ShowEcuSelectionAndWait(EcuSelectionEventArgs selection, DialogManager dialogManager)
        {
            Activity host = dialogManager?.Activity ?? activity;
            string[] names = selection.GetModuleNames().ToArray();
            using (ManualResetEventSlim answered = new ManualResetEventSlim(false))
            {
                int finished = 0;
                AlertDialog dialog = null;
                ThreadHelper.RunOnUiThreadGuarded(host, () =>
                {
                    dialog = new AlertDialog.Builder(host)
                        .SetTitle(WelmeBex.Resources.General.Strings.SelectModuleToReadCaption)
                        .SetCancelable(false)
                        .SetSingleChoiceItems(names, selection.GetSelectedIndex(), (sender, e) =>
                        {
                            ((AlertDialog)sender).Dismiss();
                            if (Interlocked.CompareExchange(ref finished, 1, 0) == 0)
                            {
                                selection.SetSelectedIndex(e.Which);
                                answered.Set();
                            }
                        })
                        .Show();
                });
                if (Android.OS.Looper.MyLooper() != Android.OS.Looper.MainLooper)
                {
                    if (!answered.Wait(AnswerTimeoutMs) && Interlocked.CompareExchange(ref finished, 1, 0) == 0)
                    {
                        ThreadHelper.RunOnUiThreadGuarded(host, () => dialog?.Dismiss());
                    }
                }
            }
        }
    }
}
