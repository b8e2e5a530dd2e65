// Stand-in for Xamarin.Essentials' DeviceDisplay: the phone's screen density.
using Android.Content.Res;

namespace Xamarin.Essentials
{
    public static class DeviceDisplay
    {
        public static DisplayInfo MainDisplayInfo => new DisplayInfo(Resources.System.DisplayMetrics.Density);
    }

    /// <summary>
    /// Carries only Density, unlike Xamarin.Essentials' DisplayInfo, which also has Width and
    /// Height.
    /// </summary>
    public readonly struct DisplayInfo
    {
        public DisplayInfo(double density)
        {
            Density = density;
        }

        public double Density { get; }
    }
}
