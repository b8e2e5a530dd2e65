// Stand-in for Android.Webkit.WebView: the app's web views, here only their process-wide debugging switch.
using Android.Content;
using Android.Views;

namespace Android.Webkit
{
    public class WebView : View
    {
        public WebView(Context context) : base(context)
        {
        }

        /// <summary>
        /// Whether a desktop's developer tools may inspect the app's web views.
        /// </summary>
        public static bool WebContentsDebuggingEnabled { get; private set; }

        public static void SetWebContentsDebuggingEnabled(bool enabled) => WebContentsDebuggingEnabled = enabled;
    }
}
