// Stand-in for Android.OS.Build: the Android version of the device (the phone is an Android 9 device).
namespace Android.OS
{
    public static class Build
    {
        public static class VERSION
        {
            public static BuildVersionCodes SdkInt => BuildVersionCodes.P;
        }
    }

    public enum BuildVersionCodes
    {
        JellyBeanMr2 = 18,
        Lollipop = 21,
        P = 28
    }
}
