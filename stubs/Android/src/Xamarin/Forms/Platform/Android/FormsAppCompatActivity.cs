// Stand-in for Xamarin.Forms.Platform.Android.FormsAppCompatActivity: the activity that shows a Xamarin.Forms Application.
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>
    /// Derives from Activity here, while the Xamarin.Forms class derives from AppCompatActivity.
    /// </summary>
    public class FormsAppCompatActivity : global::Android.App.Activity
    {
        private Application _application;
        private bool _started;
        private bool _paused;

        /// <summary>
        /// Makes the application the current one; its alerts and action sheets open as this
        /// activity's dialogs.
        /// </summary>
        protected void LoadApplication(Application application)
        {
            // Unlike the Xamarin.Forms method, this one does not check for a null application and
            // does not build the platform that renders MainPage; it only stores the application
            // and hooks up its dialogs.
            _application = application;
            Application.Current = application;
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, arguments) =>
                new FormsDialog(arguments.Title, arguments.Message, arguments.Cancel, arguments.Accept, null,
                    answer => arguments.SetResult(answer == arguments.Accept)).Show());
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (page, arguments) =>
                new FormsDialog(arguments.Title, null, arguments.Cancel, arguments.Destruction, arguments.Buttons,
                    arguments.SetResult).Show());
        }

        protected override void OnStart()
        {
            base.OnStart();
            if (!_started)
            {
                _started = true;
                _application?.SendStart();
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            if (_paused)
            {
                _paused = false;
                _application?.SendResume();
            }
        }

        /// <summary>
        /// Going to the background puts the app to sleep, which also saves Application.Properties.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            _paused = true;
            _application?.SendSleep();
        }

        protected override void OnDestroy()
        {
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
            MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName);
            base.OnDestroy();
        }

        /// <summary>
        /// The page handles Back first (a navigation page pops); otherwise the activity closes.
        /// </summary>
        public override void OnBackPressed()
        {
            if (_application?.MainPage?.SendBackButtonPressed() != true)
            {
                base.OnBackPressed();
            }
        }

        /// <summary>
        /// An alert (cancel and accept) or an action sheet (cancel, destruction and buttons).
        /// </summary>
        private sealed class FormsDialog : global::Android.App.Dialog
        {
            private readonly string _title;
            private readonly string _message;
            private readonly string _cancel;
            private readonly List<string> _buttons;
            private readonly System.Action<string> _result;

            public FormsDialog(string title, string message, string cancel, string accept, IEnumerable<string> buttons, System.Action<string> result)
            {
                _title = title;
                _message = message;
                _cancel = cancel;
                _buttons = new[] { accept }.Concat(buttons ?? Enumerable.Empty<string>()).Append(cancel).Where(b => b != null).ToList();
                _result = result;
            }

            public override string Text =>
                string.Join(" ", new[] { _title, _message }.Where(t => !string.IsNullOrEmpty(t)).Select(t => $"\"{t}\"")
                    .Concat(_buttons.Select(b => $"[{b}]")));

            public override bool Answer(string answer)
            {
                if (!_buttons.Contains(answer))
                {
                    return false;
                }
                Dismiss();
                _result(answer);
                return true;
            }

            public override void Cancel()
            {
                Dismiss();
                _result(_cancel);
            }
        }
    }
}
