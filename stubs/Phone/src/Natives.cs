// The phone's Android side of the screen: each shown element's renderer (made through the Registrar), what its native views drew, and touches and taps on them.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Android.App;
using Android.Content;
using Android.Gms.Gcm;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using AView = Android.Views.View;

namespace Handset
{
    internal static class Natives
    {
        private static readonly ConditionalWeakTable<Element, IVisualElementRenderer> Renderers = new ConditionalWeakTable<Element, IVisualElementRenderer>();

        private static NotificationManager Notifications =>
            (NotificationManager)ActivityThread.Current.Application.GetSystemService(Context.NotificationService);

        /// <summary>
        /// The element's renderer, made for it the first time it shows (null where the head registers none).
        /// </summary>
        public static IVisualElementRenderer Renderer(Element element)
        {
            if (!(element is VisualElement visual) || ActivityThread.Current.TopActivity == null)
            {
                return null;
            }
            if (!Renderers.TryGetValue(element, out var renderer))
            {
                var type = Registrar.Registered.GetHandlerType(element.GetType());
                renderer = type != null && typeof(IVisualElementRenderer).IsAssignableFrom(type)
                    ? Registrar.Registered.GetHandlerForObject<IVisualElementRenderer>(element, ActivityThread.Current.TopActivity)
                    : null;
                renderer?.SetElement(visual);
                Renderers.Add(element, renderer);
            }
            return renderer;
        }

        /// <summary>
        /// What the element's native view drew, one record after another; null where it has no renderer.
        /// </summary>
        public static string Drawn(Element element)
        {
            var renderer = Renderer(element);
            if (renderer == null)
            {
                return null;
            }
            var canvas = new Canvas();
            renderer.View.Draw(canvas);
            return string.Join("; ", canvas.Drawn);
        }

        public static IEnumerable<string> StatusBar() =>
            Notifications.Active.Values.Select(n => "notification: " + n);

        /// <summary>
        /// A finger down at y (dp, from the view's top), moved there and lifted, through the view's native side.
        /// </summary>
        public static bool Touch(AView view, float y)
        {
            var handled = false;
            var pixels = y * view.Resources.DisplayMetrics.Density;
            foreach (var action in new[] { MotionEventActions.Down, MotionEventActions.Move, MotionEventActions.Up })
            {
                handled |= view.DispatchTouchEvent(MotionEvent.Obtain(0, 0, action, 0, pixels, 0));
            }
            return handled;
        }

        /// <summary>
        /// A tap on the native control of a button or a picker field, which then does what it does on a device;
        /// false where the element's tap is Xamarin.Forms' own (gestures, cells, switches).
        /// </summary>
        public static bool Tap(Element element)
        {
            if (!(element is Xamarin.Forms.Button || element is Xamarin.Forms.DatePicker || element is Xamarin.Forms.TimePicker))
            {
                return false;
            }
            var renderer = Renderer(element);
            var control = renderer == null ? null : Controls(renderer.View).Skip(1).FirstOrDefault();
            return control != null && Touch(control, 0);
        }

        /// <summary>
        /// A native button that shows the text (e.g. one half of a toggle), else a notification with that
        /// title or text; tapping a notification sends its intent and, if it cancels itself, removes it.
        /// </summary>
        public static string TapText(IEnumerable<Element> shown, string text)
        {
            var button = shown.Select(Renderer).Where(r => r != null).SelectMany(r => Controls(r.View))
                .OfType<Android.Widget.Button>().FirstOrDefault(b => b.Text == text);
            if (button != null)
            {
                Touch(button, 0);
                return null;
            }
            var notification = Notifications.Active.FirstOrDefault(n => n.Value.Title == text || n.Value.Text == text);
            if (notification.Value == null)
            {
                return "nothing named or showing \"" + text + "\"";
            }
            notification.Value.ContentIntent?.Send();
            if (notification.Value.AutoCancel)
            {
                Notifications.Cancel(notification.Key);
            }
            return null;
        }

        /// <summary>
        /// A GCM message as Google delivers it to the app: an intent with the message's data, which the
        /// app's GCM listener service is started for.
        /// </summary>
        public static string Push(string[] words)
        {
            if (words.Length < 2)
            {
                return "push takes an id and a message";
            }
            var intent = new Intent(GcmListenerService.ReceiveAction)
                .PutExtra("from", "/topics/global")
                .PutExtra("notification_id", words[0])
                .PutExtra("message", string.Join(" ", words.Skip(1)));
            return ActivityThread.Current.Application.StartService(intent) == null ? "the app has no GCM listener service" : null;
        }

        private static IEnumerable<AView> Controls(AView view) =>
            new[] { view }.Concat(view is ViewGroup group
                ? Enumerable.Range(0, group.ChildCount).SelectMany(i => Controls(group.GetChildAt(i)))
                : Enumerable.Empty<AView>());
    }
}
