// Stand-in for Android.Content.ActivityFlags: how an intent starts its activity.
using System;

namespace Android.Content
{
    [Flags]
    public enum ActivityFlags
    {
        SingleTop = 0x20000000
    }
}
