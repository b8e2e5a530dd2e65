// Stand-in for Android Support's NotificationCompat.Builder: builds a Notification step by step.
using Android.App;
using Android.Content;
using Android.Graphics;

namespace Android.Support.V4.App
{
    public class NotificationCompat
    {
        public class Builder : Java.Lang.Object
        {
            private readonly Notification _notification = new Notification();

            /// <summary>
            /// The context and channel id are ignored in this stub, while the support library keeps
            /// the channel id.
            /// </summary>
            public Builder(Context context, string channelId)
            {
            }

            public Builder SetDefaults(int defaults)
            {
                _notification.Defaults = (NotificationDefaults)defaults;
                return this;
            }

            public Builder SetSmallIcon(int icon)
            {
                _notification.Icon = icon;
                return this;
            }

            public Builder SetLargeIcon(Bitmap icon)
            {
                _notification.LargeIcon = icon;
                return this;
            }

            public Builder SetContentTitle(string title)
            {
                _notification.Title = title;
                return this;
            }

            public Builder SetContentText(string text)
            {
                _notification.Text = text;
                return this;
            }

            public Builder SetAutoCancel(bool autoCancel)
            {
                _notification.AutoCancel = autoCancel;
                return this;
            }

            public Builder SetContentIntent(PendingIntent intent)
            {
                _notification.ContentIntent = intent;
                return this;
            }

            public Notification Build() => _notification;
        }
    }
}
