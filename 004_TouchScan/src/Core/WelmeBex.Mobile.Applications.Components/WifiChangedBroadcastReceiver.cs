using Android.Content;
using App.Helpers;

namespace WelmeBex.Mobile.Applications.Components
{
    /// <summary>
    /// Receives the Wi-Fi state broadcasts the application registers for and tells the adapter
    /// connection helper, whose listeners (the vehicle connector) react to a changed network.
    /// </summary>
    internal class WifiChangedBroadcastReceiver : BroadcastReceiver
    {
        public override void OnReceive(Context context, Intent intent)
        {
            try
            {
                ObdConnection.RaiseChanged(System.EventArgs.Empty);
            }
            catch (System.Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }
    }
}
