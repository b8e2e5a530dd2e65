// Stand-in for Android.App.Application: the app's context, made by the host (the phone or a test) over the app's data folder.
using Android.Content;

namespace Android.App
{
    public class Application : Context
    {
        public Application(string filesDir)
        {
            FilesDir = filesDir;
            Context = this;
        }

        /// <summary>
        /// The context of the running app.
        /// </summary>
        public static Context Context { get; private set; }

        /// <summary>
        /// The app's private folder; Xamarin.Forms keeps Application.Properties there.
        /// </summary>
        internal string FilesDir { get; }
    }
}
