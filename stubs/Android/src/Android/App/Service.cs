// Stand-in for Android.App.Service and IntentService: app components the system starts for an intent, with no screen.
using System.Threading;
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
        /// Handled on a worker thread, as on a device; the phone counts it as work under way, so it waits for it like
        /// for the app's other work.
        /// </summary>
        internal override void Start(Intent intent)
        {
            var main = SynchronizationContext.Current;
            main?.OperationStarted();
            new Thread(() =>
            {
                try
                {
                    OnHandleIntent(intent);
                }
                finally
                {
                    main?.OperationCompleted();
                }
            }) { IsBackground = true }.Start();
        }
    }
}
