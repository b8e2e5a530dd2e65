// Stand-in for Xamarin.Forms.Forms (Xamarin.Forms.Platform.Android): sets Xamarin.Forms' platform services on the phone.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public static class Forms
    {
        /// <summary>
        /// The phone's screen in device-independent units, and its density.
        /// </summary>
        public const double ScreenWidth = 360, ScreenHeight = 640, Density = 3;

        /// <summary>
        /// The context is the activity (or, in tests, the app's Android.App.Application); the app's
        /// settings are kept in its application's files folder.
        /// </summary>
        public static void Init(Context activity, Bundle bundle)
        {
            var filesDir = ((Android.App.Application)activity.ApplicationContext).FilesDir;
            Device.PlatformServices = new PlatformServices(filesDir);
            Device.Info = new PhoneInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();
            DependencyService.RegisterSingleton<IDeserializer>(new PropertyStore(filesDir));
            // The head may not be loaded yet when Init runs from a test.
            Registrar.ExtraAssemblies = new[] { activity.GetType().Assembly };
            Registrar.RegisterAll(new[] { typeof(ExportRendererAttribute) });
        }

        /// <summary>
        /// What a view asks of its native control: an estimate from its text and font size
        /// (about 0.55 em a character, 1.2 em a line), wrapped at the width it is given.
        /// </summary>
        private static SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint)
        {
            switch (view)
            {
                case Label label:
                    return Text(label.Text ?? label.FormattedText?.ToString(), label.FontSize, widthConstraint, 0, 0);
                case Button button:
                    return Text(button.Text, button.FontSize, widthConstraint, 32, 48);
                case Entry entry:
                    return Text(string.IsNullOrEmpty(entry.Text) ? entry.Placeholder : entry.Text, entry.FontSize, widthConstraint, 8, 48);
                case Editor editor:
                    return Text(editor.Text, editor.FontSize, widthConstraint, 8, 48);
                case Picker picker:
                    return Text(picker.SelectedItem?.ToString() ?? picker.Title, picker.FontSize, widthConstraint, 8, 48);
                case DatePicker datePicker:
                    return Text(datePicker.Date.ToString(datePicker.Format), datePicker.FontSize, widthConstraint, 8, 48);
                case TimePicker timePicker:
                    return Text(DateTime.Today.Add(timePicker.Time).ToString(timePicker.Format), timePicker.FontSize, widthConstraint, 8, 48);
                case Switch _:
                    return new SizeRequest(new Size(52, 32));
                default:
                    return new SizeRequest(new Size(40, 40));
            }
        }

        private static SizeRequest Text(string text, double fontSize, double widthConstraint, double padding, double minHeight)
        {
            double width = 0, height = 0;
            foreach (var line in (text ?? "").Split('\n'))
            {
                var lineWidth = line.Length * fontSize * 0.55 + padding;
                // Xamarin.Forms measures the native view, but this only estimates: a 20-character
                // line at font size 14 is 154 wide, so under a width of 100 it counts as
                // Math.Ceiling(1.54) = 2 lines, 100 wide and 33.6 high, and an infinite width
                // always keeps one line.
                var lines = double.IsInfinity(widthConstraint) || lineWidth <= widthConstraint ? 1 : Math.Ceiling(lineWidth / widthConstraint);
                width = Math.Max(width, Math.Min(lineWidth, widthConstraint));
                height += lines * fontSize * 1.2;
            }
            // A button reading OK at size 14 gets 2 × 14 × 0.55 + 32 = 47.4 wide (under an
            // infinite width) and 16.8 + 32 = 48.8 high, just over its 48 minimum.
            return new SizeRequest(new Size(width, Math.Max(height + padding, minHeight)));
        }

        private sealed class PlatformServices : IPlatformServices
        {
            private static readonly HttpClient Client = new HttpClient();
            private readonly string _filesDir;

            public PlatformServices(string filesDir)
            {
                _filesDir = filesDir;
            }

            public bool IsInvokeRequired => !Looper.MainLooper.IsCurrentThread;

            public string RuntimePlatform => Device.Android;

            /// <summary>
            /// Fixed at Light, while Xamarin.Forms on Android follows the system's night-mode
            /// setting.
            /// </summary>
            public OSAppTheme RequestedTheme => OSAppTheme.Light;

            public void BeginInvokeOnMainThread(Action action) => Looper.MainLooper.Post(action);

            public Ticker CreateTicker() => new PhoneTicker();

            public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

            public string GetHash(string input) => GetMD5Hash(input);

            public string GetMD5Hash(string input) => Convert.ToHexString(MD5.HashData(Encoding.UTF8.GetBytes(input))).ToLowerInvariant();

            // Android's sizes in sp.
            public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes)
            {
                // The sizes are fixed numbers, where Xamarin.Forms on Android reads Small, Medium
                // and Large from the theme's text appearances; Small is not listed here, so it
                // gets 14 like Default.
                switch (size)
                {
                    case NamedSize.Micro: return 10;
                    case NamedSize.Medium: return 17;
                    case NamedSize.Large: return 22;
                    case NamedSize.Body: return 16;
                    case NamedSize.Caption: return 12;
                    case NamedSize.Header: return 96;
                    case NamedSize.Title: return 24;
                    case NamedSize.Subtitle: return 16;
                    default: return 14;
                }
            }

            public Color GetNamedColor(string name) => Color.Default;

            public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => Client.GetStreamAsync(uri, cancellationToken);

            // UriImageSource keeps the images it loads from an address here.
            public IIsolatedStorageFile GetUserStoreForApplication() => new IsolatedStore(_filesDir);

            /// <summary>
            /// Nothing is launched here, while Xamarin.Forms on Android starts an activity with an
            /// ACTION_VIEW intent for the address.
            /// </summary>
            public void OpenUriAction(Uri uri) => Android.App.ActivityThread.Current.Browser = uri;

            public void StartTimer(TimeSpan interval, Func<bool> callback)
            {
                // A timer belongs to the app's main thread: it stops when the app quits.
                var looper = Looper.MainLooper;
                Timer timer = null;
                timer = new Timer(_ => looper.Post(() =>
                {
                    if (callback())
                    {
                        timer.Change(interval, Timeout.InfiniteTimeSpan);
                    }
                    else
                    {
                        Timers.Remove(timer);
                        timer.Dispose();
                    }
                }));
                Timers.Add(timer);
                timer.Change(interval, Timeout.InfiniteTimeSpan);
            }

            // Keeps running timers from being collected.
            private static readonly HashSet<Timer> Timers = new HashSet<Timer>();

            public void QuitApplication() => Android.App.ActivityThread.Current.Quit();

            public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) =>
                Forms.GetNativeSize(view, widthConstraint, heightConstraint);
        }

        /// <summary>
        /// Drives animations at about 60 frames a second on the main thread.
        /// </summary>
        private sealed class PhoneTicker : Ticker
        {
            private Timer _timer;

            protected override void EnableTimer() =>
                _timer = new Timer(_ => Looper.MainLooper.Post(() => SendSignals()), null, 16, 16);

            protected override void DisableTimer()
            {
                _timer?.Dispose();
                _timer = null;
            }
        }

        private sealed class PhoneInfo : DeviceInfo
        {
            /// <summary>
            /// Fixed at 1080 by 1920 pixels (360 by 640 times 3), where Xamarin.Forms takes the
            /// display's real metrics.
            /// </summary>
            public override Size PixelScreenSize => new Size(ScreenWidth * Density, ScreenHeight * Density);

            public override Size ScaledScreenSize => new Size(ScreenWidth, ScreenHeight);

            public override double ScalingFactor => Density;
        }

        private sealed class SystemResourcesProvider : ISystemResourcesProvider
        {
            /// <summary>
            /// Always empty here, while Xamarin.Forms on Android fills it with the Device.Styles
            /// text styles such as BodyStyle and TitleStyle.
            /// </summary>
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        /// <summary>
        /// The app's own storage: paths below its files folder.
        /// </summary>
        private sealed class IsolatedStore : IIsolatedStorageFile
        {
            private readonly string _root;

            public IsolatedStore(string root)
            {
                _root = root;
            }

            public Task CreateDirectoryAsync(string path) => Task.FromResult(Directory.CreateDirectory(Path.Combine(_root, path)));

            public Task<bool> GetDirectoryExistsAsync(string path) => Task.FromResult(Directory.Exists(Path.Combine(_root, path)));

            public Task<bool> GetFileExistsAsync(string path) => Task.FromResult(File.Exists(Path.Combine(_root, path)));

            public Task<DateTimeOffset> GetLastWriteTimeAsync(string path) => Task.FromResult(new DateTimeOffset(File.GetLastWriteTimeUtc(Path.Combine(_root, path))));

            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access) =>
                Task.FromResult<Stream>(new FileStream(Path.Combine(_root, path), mode, access));

            public Task<Stream> OpenFileAsync(string path, FileMode mode, FileAccess access, FileShare share) =>
                Task.FromResult<Stream>(new FileStream(Path.Combine(_root, path), mode, access, share));
        }

        /// <summary>
        /// Application.Properties, kept in a file in the app's files folder so they survive a restart.
        /// </summary>
        private sealed class PropertyStore : IDeserializer
        {
            private static readonly DataContractSerializer Serializer = new DataContractSerializer(typeof(Dictionary<string, object>));
            private readonly string _path;

            public PropertyStore(string filesDir)
            {
                _path = Path.Combine(filesDir, "PropertyStore.forms");
            }

            public Task<IDictionary<string, object>> DeserializePropertiesAsync()
            {
                if (!File.Exists(_path))
                {
                    return Task.FromResult<IDictionary<string, object>>(null);
                }
                using (var stream = File.OpenRead(_path))
                {
                    return Task.FromResult((IDictionary<string, object>)Serializer.ReadObject(stream));
                }
            }

            public Task SerializePropertiesAsync(IDictionary<string, object> properties)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(_path));
                using (var stream = File.Create(_path))
                {
                    Serializer.WriteObject(stream, new Dictionary<string, object>(properties));
                }
                return Task.CompletedTask;
            }
        }
    }
}
