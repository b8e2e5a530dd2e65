// Stand-in for Google Play services' GcmListenerService: the app's service that GCM messages (intent c2dm RECEIVE) are delivered to.
using Android.App;
using Android.Content;
using Android.OS;

namespace Android.Gms.Gcm
{
    public abstract class GcmListenerService : Service
    {
        public const string ReceiveAction = "com.google.android.c2dm.intent.RECEIVE";

        public virtual void OnMessageReceived(string from, Bundle data)
        {
        }

        internal override void Start(Intent intent) => OnMessageReceived(intent.GetStringExtra("from"), intent.Extras);
    }

    public static class GoogleCloudMessaging
    {
        public const string InstanceIdScope = "GCM";
    }
}
