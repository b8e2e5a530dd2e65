using System;
using Android.App;
using Android.Content;
using Android.Gms.Iid;
using Android.Gms.Gcm;
using Android.OS;
using Android.Util;
using Obdedor.Api;

namespace Obdedor.Droid
{
    [Service(Exported = false)]
    class RegistrationIntentService : IntentService
    {
        static readonly object Locker = new object();

        public RegistrationIntentService() : base("RegistrationIntentService") { }

        /// <summary>
        /// Failures, including a token or upload error, are swallowed; registration is retried only
        /// when the token is refreshed.
        /// </summary>
        protected override void OnHandleIntent(Intent intent)
        {
            try
            {
                string token;
                // Token fetches are serialized across overlapping intents so only one request to
                // the instance service runs at a time.
                lock (Locker)
                {
                    InstanceID instanceID = InstanceID.GetInstance(this);
                    token = instanceID.GetToken("YOUR_GCM_SENDER_ID", GoogleCloudMessaging.InstanceIdScope, null);
                }
                // The token is sent to the server before the topic subscription; if sending
                // throws, the subscription is skipped. The worker thread waits for both, as the
                // service stops once this returns.
                App.Api.SendGcmRegistrationToken(token).Wait();
                Subscribe(token);
            }
            catch (Exception)
            {
            }
        }

        void Subscribe(string token)
        {
            var pubSub = GcmPubSub.GetInstance(this);
            pubSub.Subscribe(token, "/topics/global", null);
        }
    }
}
