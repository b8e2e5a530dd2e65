// Stand-in for Android.App.PendingIntent: an intent the system sends later for the app (when a notification is tapped).
using System;
using System.Collections.Generic;
using Android.Content;

namespace Android.App
{
    public class PendingIntent : Java.Lang.Object
    {
        /// <summary>
        /// The system's pending intents, by request code and activity; a one-shot one leaves when it is sent.
        /// </summary>
        private static readonly Dictionary<(int, Type), PendingIntent> Pending = new Dictionary<(int, Type), PendingIntent>();

        private readonly Context _context;
        private readonly (int, Type) _key;
        private readonly bool _oneShot;
        private Intent _intent;

        private PendingIntent(Context context, (int, Type) key, Intent intent, PendingIntentFlags flags)
        {
            _context = context;
            _key = key;
            _intent = intent;
            _oneShot = flags.HasFlag(PendingIntentFlags.OneShot);
        }

        /// <summary>
        /// As on Android, the same request code for the same activity hands out the pending intent that is already
        /// there, with the extras it was made with unless UpdateCurrent gives it the new intent's.
        /// </summary>
        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            var key = (requestCode, intent.Component);
            lock (Pending)
            {
                if (!Pending.TryGetValue(key, out var pending))
                {
                    Pending[key] = pending = new PendingIntent(context, key, intent, flags);
                }
                else if (flags.HasFlag(PendingIntentFlags.UpdateCurrent))
                {
                    pending._intent = intent;
                }
                return pending;
            }
        }

        public void Send()
        {
            if (_oneShot)
            {
                lock (Pending)
                {
                    Pending.Remove(_key);
                }
            }
            _context.StartActivity(_intent);
        }
    }

    [System.Flags]
    public enum PendingIntentFlags
    {
        UpdateCurrent = 0x08000000,
        OneShot = 0x40000000
    }
}
