// Stand-in for Android.Views.Window: the activity's window; keeps the status-bar colour the app sets.
using Android.Graphics;

namespace Android.Views
{
    public class Window : Java.Lang.Object
    {
        public Color StatusBarColor { get; private set; }

        public void SetStatusBarColor(Color color) => StatusBarColor = color;
    }
}
