// Stand-in for Android.App.Service and IntentService: app components the system starts for an intent, with no screen.
using Android.Content;

namespace Android.App
{
    public abstract class Service : Context
    {
        public virtual void OnCreate()
        {
        }

        /// <summary>
        /// Android's onStartCommand: what this kind of service does with the intent it was started for.
        /// </summary>
        internal virtual void Start(Intent intent)
        {
        }
    }

    public abstract class IntentService : Service
    {
        protected IntentService(string name)
        {
        }

        protected abstract void OnHandleIntent(Intent intent);

        /// <summary>
        /// Handled on the main thread (a device uses a worker), so the phone waits for it like for the app's other work.
        /// </summary>
        internal override void Start(Intent intent) => OnHandleIntent(intent);
    }
}
