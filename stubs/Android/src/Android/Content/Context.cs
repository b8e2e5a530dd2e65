// Stand-in for Android.Content.Context: what the app's activities and services reach the system through.
using Android.App;

namespace Android.Content
{
    public abstract partial class Context : Java.Lang.Object
    {
        public virtual Context ApplicationContext => Application.Context;

        /// <summary>
        /// Hands the intent to the host, which creates and starts the activity it names.
        /// </summary>
        public virtual void StartActivity(Intent intent) => ActivityThread.Current.StartActivity(intent);
    }
}
