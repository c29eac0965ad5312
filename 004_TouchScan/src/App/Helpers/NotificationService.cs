using Android.App;
using Android.Content;
using Android.OS;

namespace App.Helpers
{
    /// <summary>
    /// Builds the ongoing notice the app shows while it keeps the connection and the position tracking
    /// running in the background
    /// </summary>
    internal class NotificationService
    {
        private const int OngoingNotificationId = 1;
        private const string ChannelId = "connection";

        private static readonly NotificationService instance = new NotificationService();

        private bool channelCreated;

        private NotificationService()
        {
        }

        internal static NotificationService Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Builds the ongoing notice; tapping it opens the app
        /// </summary>
        /// <param name="context">The service that shows it</param>
        /// <param name="notification">The notice</param>
        /// <returns>Identifier of the notice</returns>
        internal int BuildOngoingNotification(Context context, out Notification notification)
        {
            EnsureChannel(context);

            Intent intent = new Intent(context, typeof(WelmeBex.Mobile.Applications.MainActivity));
            intent.SetFlags(ActivityFlags.SingleTop | ActivityFlags.ClearTop);
            PendingIntent pendingIntent = PendingIntent.GetActivity(context, OngoingNotificationId, intent, PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Immutable);

            notification = (Build.VERSION.SdkInt >= BuildVersionCodes.O
                    ? new Notification.Builder(context, ChannelId)
                    : new Notification.Builder(context))
                .SetContentTitle(AppCore.ProductName)
                .SetContentText(WelmeBex.Resources.General.Strings.ConnectedText)
                .SetSmallIcon(WelmeBex.Mobile.Applications.Resource.Drawable.ic_connect)
                .SetOngoing(true)
                .SetContentIntent(pendingIntent)
                .Build();
            return OngoingNotificationId;
        }

        private void EnsureChannel(Context context)
        {
            lock (this)
            {
                if (channelCreated || Build.VERSION.SdkInt < BuildVersionCodes.O)
                {
                    return;
                }
                var manager = (NotificationManager)context.GetSystemService(Context.NotificationService);
                manager.CreateNotificationChannel(new NotificationChannel(ChannelId, AppCore.ProductName, NotificationImportance.Low));
                channelCreated = true;
            }
        }
    }
}
