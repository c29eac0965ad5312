/*
 * Wraps thread-pool queuing and Android UI-thread dispatch, with optional exception guards.
 * Guarded variants catch whatever the action throws and either log it through the error reporter
 * or show it on a given activity, so the failure does not escape onto a pool or UI thread. Pool
 * work goes through QueueOnPool; UI work goes either to an activity's RunOnUiThread or is posted
 * to the application's synchronization context.
 */
using System;

namespace App.Helpers {
    static class ThreadHelper {

        /// <summary>
        /// Unguarded: an exception thrown here is unhandled on a pool thread, which ends the
        /// process, so prefer RunInBackground or RunGuarded unless the action catches its own
        /// errors.
        /// </summary>
        internal static void QueueOnPool(Action action)                                        => System.Threading.ThreadPool.QueueUserWorkItem(_ => action());

        internal static void RunInBackground(Action action)                                    => QueueOnPool(() => { try { action(); } catch (Exception ex) { AppCore.ErrorReporter.LogException(ex); } });

        internal static void QueueOnPool(System.Threading.WaitCallback callback, object state) => System.Threading.ThreadPool.QueueUserWorkItem(callback, state);

        internal static void RunInBackground(Action<object> action, object state)              => QueueOnPool(o => { try { action(o); } catch (Exception ex) { AppCore.ErrorReporter.LogException(ex); } }, state);

        /// <summary>
        /// The state travels as object and is cast back to T inside the callback.
        /// </summary>
        internal static void RunInBackground<T>(Action<T> action, T state)                     => QueueOnPool(o => { try { action((T)o); } catch (Exception ex) { AppCore.ErrorReporter.LogException(ex); } }, state);

        internal static void RunGuardedOnActivity(Android.App.Activity activity, Action action) => QueueOnPool(() => { try { action(); } catch (Exception ex) { AppCore.ErrorReporter.ShowErrorOnActivity(activity, ex); } });

        internal static void RunGuarded(Action action)                                         => QueueOnPool(() => { try { action(); } catch (Exception ex) { AppCore.ErrorReporter.LogException(ex); } });
        /// <summary>
        /// Does nothing when activity is null, so the action is dropped without notice.
        /// </summary>
        internal static void RunOnUiThread(Android.App.Activity activity, Action action)       => activity?.RunOnUiThread(() => action());

        internal static void RunOnUiThreadGuarded(Android.App.Activity activity, Action action) => RunOnUiThread(activity, () => { try { action(); } catch (Exception ex) { AppCore.ErrorReporter.LogException(ex); } });

        internal static void RunOnActivityUiThread(Android.App.Activity activity, Action action) => RunOnUiThread(activity, () => { try { action(); } catch (Exception ex) { AppCore.ErrorReporter.ShowErrorOnActivity(activity, ex); } });

        /// <summary>
        /// Post returns at once even when called on the UI thread; the action runs on a later pass
        /// of the main loop.
        /// </summary>
        internal static void PostToUiThread(Action action)                                     => Android.App.Application.SynchronizationContext.Post(_ => action(), null);

        internal static void PostToUiThreadGuarded(Action action)                              => PostToUiThread(() => { try { action(); } catch (Exception ex) { AppCore.ErrorReporter.LogException(ex); } });

    }
}
