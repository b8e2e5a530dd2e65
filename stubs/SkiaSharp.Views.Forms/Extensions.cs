// Stand-in for SkiaSharp.Views.Forms' colour conversion from Xamarin.Forms.
using System;
using Xamarin.Forms;

namespace SkiaSharp.Views.Forms
{
    public static class Extensions
    {
        public static SKColor ToSKColor(this Color color)
        {
            // Forms keeps channels as 0..1 doubles; rounding keeps 198/255 at 198.
            return new SKColor(ToByte(color.R), ToByte(color.G), ToByte(color.B), ToByte(color.A));
        }

        private static byte ToByte(double channel)
        {
            return (byte)Math.Round(channel * 255);
        }
    }
}
