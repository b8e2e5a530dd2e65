// Stand-in for Google Play services' InstanceID and InstanceIDListenerService: the app's registration token, and the service told when it changes.
using System;
using System.Security.Cryptography;
using Android.App;
using Android.Content;
using Android.OS;

namespace Android.Gms.Iid
{
    public class InstanceID : Java.Lang.Object
    {
        public const string RefreshAction = "com.google.android.gms.iid.InstanceID";

        private static readonly InstanceID Instance = new InstanceID();
        private string _token;

        public static InstanceID GetInstance(Context context) => Instance;

        /// <summary>
        /// The token Google issues the app; the same one until it is refreshed.
        /// </summary>
        public string GetToken(string authorizedEntity, string scope, Bundle extras)
        {
            lock (this)
            {
                return _token ??= Convert.ToBase64String(RandomNumberGenerator.GetBytes(24)).Replace('+', '-').Replace('/', '_');
            }
        }

        /// <summary>
        /// Google rotates the app's token: the old one lapses and the app's InstanceID listener service is started.
        /// </summary>
        public static void RefreshToken(Context context)
        {
            lock (Instance)
            {
                Instance._token = null;
            }
            context.StartService(new Intent(RefreshAction));
        }
    }

    public abstract class InstanceIDListenerService : Service
    {
        public virtual void OnTokenRefresh()
        {
        }

        internal override void Start(Intent intent) => OnTokenRefresh();
    }
}
