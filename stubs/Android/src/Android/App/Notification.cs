// Stand-in for Android.App.Notification, NotificationManager and NotificationDefaults: what the app posts to the status bar, kept by id.
using System.Collections.Generic;
using Android.Graphics;

namespace Android.App
{
    public class Notification : Java.Lang.Object
    {
        public int Icon { get; internal set; }

        public Bitmap LargeIcon { get; internal set; }

        public string Title { get; internal set; }

        public string Text { get; internal set; }

        public NotificationDefaults Defaults { get; internal set; }

        public bool AutoCancel { get; internal set; }

        public PendingIntent ContentIntent { get; internal set; }

        public override string ToString() => $"{Title}: {Text} (icon {Icon}, large {LargeIcon})";
    }

    public class NotificationManager : Java.Lang.Object
    {
        /// <summary>
        /// The system's one manager, which Context.GetSystemService hands out.
        /// </summary>
        internal static NotificationManager Instance { get; } = new NotificationManager();

        private readonly Dictionary<int, Notification> _active = new Dictionary<int, Notification>();

        /// <summary>
        /// What the status bar shows, by id.
        /// </summary>
        public IReadOnlyDictionary<int, Notification> Active => _active;

        public void Notify(int id, Notification notification) => _active[id] = notification;

        public void Cancel(int id) => _active.Remove(id);
    }

    [System.Flags]
    public enum NotificationDefaults
    {
        Sound = 1,
        Vibrate = 2,
        Lights = 4,
        All = -1
    }
}
