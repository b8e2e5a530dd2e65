// Stand-in for Android.Content.Intent: names the activity (or service) to start and carries its extras.
using System;
using Android.OS;

namespace Android.Content
{
    public partial class Intent : Java.Lang.Object
    {
        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        /// <summary>
        /// The class to start (Android's component name).
        /// </summary>
        public Type Component { get; }

        public ActivityFlags Flags { get; private set; }

        public Bundle Extras { get; private set; }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent PutExtra(string name, int value)
        {
            (Extras ??= new Bundle()).PutInt(name, value);
            return this;
        }
    }
}
