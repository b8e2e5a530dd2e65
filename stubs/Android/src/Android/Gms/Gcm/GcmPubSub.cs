// Stand-in for Google Play services' GcmPubSub: subscribes a registration token to topics, as Google's servers keep them.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;

namespace Android.Gms.Gcm
{
    public class GcmPubSub : Java.Lang.Object
    {
        private static readonly GcmPubSub Instance = new GcmPubSub();
        private readonly HashSet<(string Token, string Topic)> _subscriptions = new HashSet<(string, string)>();

        public static GcmPubSub GetInstance(Context context) => Instance;

        public IReadOnlyCollection<(string Token, string Topic)> Subscriptions => _subscriptions;

        public void Subscribe(string registrationToken, string topic, Bundle extras)
        {
            if (string.IsNullOrEmpty(registrationToken) || topic == null || !topic.StartsWith("/topics/"))
            {
                throw new ArgumentException($"Invalid subscription: {topic}");
            }
            // Subscriptions are kept in memory only, whereas the real call contacts Google's
            // servers and can fail with an IOException.
            _subscriptions.Add((registrationToken, topic));
        }
    }
}
