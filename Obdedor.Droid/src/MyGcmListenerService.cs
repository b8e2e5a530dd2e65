/*
 * Receives GCM push messages, shows each one as a notification that opens MainActivity, and then
 * reports the notification id back to the server. OnMessageReceived reads the payload and hands it
 * to ShowNotification, then starts TryAndACKServer without waiting for it.
 */
using System;
using Android.App;
using Android.Content;
using Android.Gms.Gcm;
using Android.OS;
using Android.Util;
using Obdedor.Api;
using Android.Graphics;
using Android.Support.V4.App;

namespace Obdedor.Droid
{
    [Service(Exported = false), IntentFilter(new[] { "com.google.android.c2dm.intent.RECEIVE" }, Priority = 998)]
    public class MyGcmListenerService : GcmListenerService
	{
		public override void OnMessageReceived(string from, Bundle data)
		{
			var message = data.GetString("message");
			// A missing notification_id becomes 0, so the notification is still shown but the
			// acknowledgement is skipped.
			var notificationId = int.Parse(data.GetString("notification_id") ?? "0");
			ShowNotification(notificationId, message);
            TryAndACKServer(notificationId);
		}

        // Runs fire-and-forget. Ids of 0 or below are never reported, and any failure of the API
        // call is ignored. App.Api is used when it is set, otherwise a new ObdedorApi is created.
        private async void TryAndACKServer(int id)
        {
            if (id > 0)
            {
                try
                {
                    var api = App.Api ?? new ObdedorApi();
                    await api.PostNotificationArrived(id);
                }
                catch (Exception) { }
            }
        }

        private void ShowNotification(int id, string message)
		{
			var intent = new Intent(this, typeof(MainActivity));
			intent.AddFlags(ActivityFlags.SingleTop);
			intent.PutExtra("FromNotificationId", id);
			// Request code 0 and OneShot mean each new notification's intent replaces the previous
			// pending one; UpdateCurrent gives an untapped one this message's extras.
			var pendingIntent = PendingIntent.GetActivity(this, 0, intent, PendingIntentFlags.OneShot | PendingIntentFlags.UpdateCurrent);

			var notification = new NotificationCompat.Builder(this, MainActivity.NotificationChannelId)
                .SetDefaults((int) NotificationDefaults.All)
                .SetSmallIcon(Resource.Drawable.ic_small_icon)
                .SetLargeIcon(BitmapFactory.DecodeResource(Resources, Resource.Drawable.ic_large_icon))
                .SetContentTitle("OBDEDOR")
				.SetContentText(message)
				.SetAutoCancel(true)
				.SetContentIntent(pendingIntent)
                .Build();

			var notificationManager = (NotificationManager) GetSystemService(NotificationService);
			// The fixed id 1 makes each new notification replace the previous one instead of
			// stacking beside it.
			notificationManager.Notify(1, notification);
        }
	}
}
