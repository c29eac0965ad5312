/*
 * Receives broadcasts filtered on the shutdown action; if the action matches a decoded string, it
 * logs, then on a pool thread shuts the application down, waits five seconds and exits the
 * process.
 */
using Android.App;
using Android.Content;
using Android.Util;
using App.Helpers;
using App.Localization;

namespace WelmeBex.Mobile.Applications
{
	[BroadcastReceiver]
	[IntentFilter(new[] { ShutdownAction })]
	public class ApiBroadcastReceiver : BroadcastReceiver
	{
		internal const string ShutdownAction = "welmebex.mobile.applications.touchscan.SHUTDOWN";

		public override void OnReceive(Context context, Intent intent)
		{
			if (intent.Action == StringTable.DecodeText0882())
			{
				Log.Info(AppCore.ProductName, StringTable.DecodeText0892());
				ThreadHelper.QueueOnPool(() =>
				{
					try
					{
						StaticApplication.Shutdown();
						System.Threading.Thread.Sleep(5000);
					}
					finally
					{
						// Sits in finally, so the process exits even when Shutdown throws; the
						// five-second wait is skipped in that case.
						StaticApplication.ExitProcess();
					}
				});
			}
		}
	}
}
