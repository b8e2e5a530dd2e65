/*
 * When the GCM instance token is refreshed, starts RegistrationIntentService, which fetches the
 * new token and sends it to the server on a worker thread.
 */
using Android.App;
using Android.Content;
using Android.Gms.Gcm;
using Android.Gms.Iid;
using Android.Util;

namespace Obdedor.Droid
{
	[Service(Exported = false), IntentFilter(new[] { "com.google.android.gms.iid.InstanceID" }, Priority = 999)]
    class MyInstanceIdListenerService : InstanceIDListenerService
    {
        public override void OnTokenRefresh()
        {
            var intent = new Intent(this, typeof(RegistrationIntentService));
            StartService(intent);
        }
    }
}
