// Stand-in for Android.Content.Context's resources, assets, system services and service starts.
using System;
using System.Linq;
using Android.App;
using Android.Content.Res;
using Android.OS;

namespace Android.Content
{
    public abstract partial class Context
    {
        public const string NotificationService = "notification";

        public Resources Resources => Resources.System;

        public AssetManager Assets { get; } = new AssetManager();

        public Java.Lang.Object GetSystemService(string name) => name == NotificationService ? NotificationManager.Instance : null;

        /// <summary>
        /// Starts the service the intent names, or else the app's service whose intent filter has the intent's
        /// action (the highest priority first), on the main thread once the current work is done.
        /// </summary>
        public ComponentName StartService(Intent intent)
        {
            var type = intent.Component ?? AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes())
                .Where(t => typeof(Service).IsAssignableFrom(t) && !t.IsAbstract)
                .SelectMany(t => t.GetCustomAttributes(typeof(IntentFilterAttribute), false).Cast<IntentFilterAttribute>()
                    .Where(f => f.Actions.Contains(intent.Action)).Select(f => (Type: t, f.Priority)))
                .OrderByDescending(s => s.Priority).Select(s => s.Type).FirstOrDefault();
            if (type == null)
            {
                return null;
            }
            Looper.MainLooper.Post(() =>
            {
                var service = (Service)Activator.CreateInstance(type);
                service.OnCreate();
                service.Start(intent);
            });
            return new ComponentName(type);
        }
    }

    public class ComponentName : Java.Lang.Object
    {
        public ComponentName(Type type)
        {
            ClassName = type.FullName;
        }

        public string ClassName { get; }
    }
}
