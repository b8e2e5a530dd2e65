// Stand-in for the Android system's activity thread: runs the main looper, creates the activity an intent names, keeps the back stack.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.OS;

namespace Android.App
{
    public class ActivityThread
    {
        private readonly List<Activity> _activities = new List<Activity>();

        /// <summary>
        /// Starts the app's main thread; the host (the phone) makes one per start of the app.
        /// </summary>
        public ActivityThread(Application application)
        {
            Application = application;
            Looper = Looper.PrepareMainLooper();
            Current = this;
        }

        public static ActivityThread Current { get; private set; }

        public Application Application { get; }

        public Looper Looper { get; }

        /// <summary>
        /// The activity the user sees, or null once the last one finished. Read it on the main thread.
        /// </summary>
        public Activity TopActivity => _activities.LastOrDefault();

        /// <summary>
        /// The open dialogs, the top one last; the user answers the top one.
        /// </summary>
        public List<Dialog> Dialogs { get; } = new List<Dialog>();

        /// <summary>
        /// The address the browser shows once the app opened one; Back returns to the app.
        /// </summary>
        public Uri Browser { get; set; }

        public void StartActivity(Intent intent) => Looper.Post(() => Launch(intent));

        public void Finish(Activity activity) => Looper.Post(() =>
        {
            if (!_activities.Remove(activity))
            {
                return;
            }
            activity.PerformPause();
            activity.PerformStop();
            activity.PerformDestroy();
            TopActivity?.PerformResume();
        });

        /// <summary>
        /// The user leaves the app: every activity is paused and stopped, then the main thread ends.
        /// </summary>
        public void Quit() => Looper.Post(() =>
        {
            foreach (var activity in Enumerable.Reverse(_activities))
            {
                activity.PerformPause();
                activity.PerformStop();
                activity.PerformDestroy();
            }
            _activities.Clear();
            Dialogs.Clear();
            Looper.Quit();
        });

        private void Launch(Intent intent)
        {
            var previous = TopActivity;
            previous?.PerformPause();

            var activity = (Activity)Activator.CreateInstance(intent.Component);
            activity.Intent = intent;
            _activities.Add(activity);
            activity.PerformCreate(null);
            activity.PerformStart();
            activity.PerformResume();

            if (previous != null)
            {
                previous.PerformStop();
                // NoHistory activities (the splash) leave the back stack once another one starts.
                if (previous.GetType().GetCustomAttribute<ActivityAttribute>()?.NoHistory == true)
                {
                    _activities.Remove(previous);
                    previous.PerformDestroy();
                }
            }
        }
    }
}
