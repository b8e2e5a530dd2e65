/*
 * Shows the splash theme at launch, then immediately starts MainActivity. NoHistory removes the
 * splash from the back stack, so Back does not return to it.
 */
using Android.App;
using Android.OS;
using Android.Content;
using Android.Content.PM;

namespace Obdedor.Droid
{    
    [Activity(Label = "V I G O", MainLauncher = true, Theme = "@style/MainTheme.Splash", NoHistory = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class SplashScreen : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
			var mainActivity = new Intent(this, typeof(MainActivity));
            this.StartActivity(mainActivity);
        }
    }
}
