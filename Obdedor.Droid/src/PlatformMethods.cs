/*
 * Android implementation of IPlatformMethods, registered through the Dependency attribute so
 * shared code can reach it via DependencyService.
 */
using Android.OS;
using Android.Webkit;
using Com.Dravavex.Bug;
using Obdedor.Utils;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: Dependency(typeof(Obdedor.Droid.PlatformMethods))]

namespace Obdedor.Droid
{
	public class PlatformMethods : IPlatformMethods
	{
		public void SetStatusbarColor(Xamarin.Forms.Color color)
		{
			// The status bar color is applied only on Lollipop (API 21) and newer; older versions
			// keep their current color.
			if(Build.VERSION.SdkInt >= BuildVersionCodes.Lollipop)
            {
                MainActivity.Instance.SetStatusBarColor(color.ToAndroid());
            }
		}

		public void SetWebContentsDebuggingEnabled(bool enabled)
		{
			Android.Webkit.WebView.SetWebContentsDebuggingEnabled(enabled);
		}

		public void InvokeDravavex()
		{
			
			BugReporting.Invoke();
		}

        public void ResetBadge()
        {
        }
    }
}
