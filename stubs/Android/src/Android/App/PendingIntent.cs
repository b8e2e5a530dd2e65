// Stand-in for Android.App.PendingIntent: an intent the system sends later for the app (when a notification is tapped).
using Android.Content;

namespace Android.App
{
    public class PendingIntent : Java.Lang.Object
    {
        private readonly Context _context;
        private readonly Intent _intent;

        private PendingIntent(Context context, Intent intent)
        {
            _context = context;
            _intent = intent;
        }

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(context, intent);

        public void Send() => _context.StartActivity(_intent);
    }

    [System.Flags]
    public enum PendingIntentFlags
    {
        OneShot = 0x40000000
    }
}
