using Android.App;
using Android.Content.PM;
using Android.OS;
using Xamarin.Forms.Platform.Android;

namespace Obdedor.Droid
{
    /// <summary>
    /// The activity that hosts the shared app; SplashScreen and the notifications start it.
    /// </summary>
    [Activity(Label = "V I G O", Theme = "@style/MainTheme", ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation)]
    public class MainActivity : FormsAppCompatActivity
    {
        /// <summary>
        /// The notification channel the GCM messages are shown in.
        /// </summary>
        public const string NotificationChannelId = "obdedor";

        /// <summary>
        /// The running activity, through which PlatformMethods reaches the window.
        /// </summary>
        public static MainActivity Instance { get; private set; }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            Instance = this;
            Xamarin.Forms.Forms.Init(this, bundle);
            StartService(new Android.Content.Intent(this, typeof(RegistrationIntentService)));
            LoadApplication(new App());
        }

        public void SetStatusBarColor(Android.Graphics.Color color)
        {
            Window.SetStatusBarColor(color);
        }
    }
}
