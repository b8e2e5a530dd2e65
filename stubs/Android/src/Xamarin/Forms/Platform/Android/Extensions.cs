// Stand-in for Xamarin.Forms.Platform.Android's ColorExtensions and ViewExtensions: a Forms colour in Android's form, and a native view's background.
using System;
using Android.Graphics.Drawables;
using AColor = Android.Graphics.Color;
using AView = Android.Views.View;

namespace Xamarin.Forms.Platform.Android
{
    public static class ColorExtensions
    {
        /// <summary>
        /// Color.Default (all components -1) comes out transparent.
        /// </summary>
        public static AColor ToAndroid(this Color self) =>
            new AColor(Byte(self.R), Byte(self.G), Byte(self.B), Byte(self.A));

        private static int Byte(double component) => (int)Math.Round(Math.Clamp(component, 0, 1) * 255);
    }

    public static class ViewExtensions
    {
        public static void SetBackground(this AView view, Drawable drawable) => view.Background = drawable;
    }
}
