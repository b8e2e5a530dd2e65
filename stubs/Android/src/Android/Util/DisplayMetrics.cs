// Stand-in for Android.Util.DisplayMetrics: the screen's pixel density (pixels per dp).
namespace Android.Util
{
    public class DisplayMetrics : Java.Lang.Object
    {
        public float Density { get; } = (float)Xamarin.Forms.Forms.Density;
    }
}
