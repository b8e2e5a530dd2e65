// Stand-in for the phone: starts the head's launcher activity, runs the app's main loop and, after each command, shows the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using Android.App;
using Android.Content;
using Obdedor.Droid;
using Obdedor.Helpers;
using Plugin.Media;
using Rg.Plugins.Popup.Services;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

namespace Handset
{
    public sealed class Phone : IDisposable
    {
        private readonly ActivityThread _thread;
        private readonly Dictionary<string, Func<string[], string>> _commands;
        private List<Page> _attached = new List<Page>();
        private bool _off;

        /// <summary>
        /// Starts the app as the launcher does. The app's API-address setting is set to apiAddress
        /// first (left as it is when null); dataDir is the app's private folder, which keeps its
        /// settings from one start to the next.
        /// </summary>
        public Phone(string apiAddress, string dataDir)
        {
            // Each start is a new process: nothing of an earlier app of this process (tests start
            // several) is left on screen or answers this one's messages.
            foreach (var popup in PopupNavigation.Instance.PopupStack.ToList())
            {
                PopupNavigation.Instance.RemovePageAsync(popup);
            }
            com.dravavex.bug.BugReporting.ReportScreenOpen = false;
            CrossMedia.Current.NextPhotoPath = null;
            GC.Collect();
            GC.WaitForPendingFinalizers();

            _thread = new ActivityThread(new Android.App.Application(Path.GetFullPath(dataDir)));
            // Each command returns a note to show above the screen, or null.
            _commands = new Dictionary<string, Func<string[], string>>
            {
                ["tap"] = Tap,
                ["type"] = Type,
                ["enter"] = Enter,
                ["pick"] = Pick,
                ["touch"] = Touch,
                ["answer"] = Answer,
                ["back"] = Back,
                ["push"] = Push,
                ["photo"] = Photo,
                ["snap"] = Snap
            };
            OnMain(() =>
            {
                if (apiAddress != null)
                {
                    Forms.Init(_thread.Application, null);
                    Xamarin.Forms.Application.Current = new Xamarin.Forms.Application();
                    Settings.ApiAddress = apiAddress;
                }
                var launcher = typeof(MainActivity).Assembly.GetTypes()
                    .Single(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
                _thread.StartActivity(new Intent(_thread.Application, launcher));
                return 0;
            });
            WaitIdle();
        }

        /// <summary>
        /// Carries out one command line and returns the screen after it (with a note first when the
        /// command has one, e.g. that nothing has that name).
        /// </summary>
        public string Do(string command)
        {
            var words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (_off || words.Length == 0)
            {
                return Screen();
            }
            if (words[0] == "quit")
            {
                Dispose();
                return Screen();
            }
            if (!_commands.TryGetValue(words[0], out var run))
            {
                return "unknown command: " + words[0] + "\n" + Screen();
            }
            string note = null;
            try
            {
                note = OnMain(() => run(words.Skip(1).ToArray()));
            }
            catch (Exception e)
            {
                // The app threw while handling the user's action; on a device it would close.
                _thread.Looper.Crash = e;
            }
            return note == null ? Screen() : note + "\n" + Screen();
        }

        /// <summary>
        /// What the user sees once the app has settled.
        /// </summary>
        public string Screen()
        {
            if (_off)
            {
                return "(off)";
            }
            WaitIdle();
            return OnMain(() => Display.Show(_thread));
        }

        /// <summary>
        /// The user leaves the app: it goes to sleep (saving its settings) and its main thread ends.
        /// </summary>
        public void Dispose()
        {
            if (_off)
            {
                return;
            }
            _off = true;
            _thread.Quit();
            var deadline = DateTime.UtcNow.AddSeconds(5);
            while (!_thread.Looper.IsQueueEmpty && DateTime.UtcNow < deadline)
            {
                Thread.Sleep(10);
            }
            // The app's process ends with it: none of its pages answers messages any more.
            typeof(MessagingCenter).GetMethod("ClearSubscribers", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
        }

        private T OnMain<T>(Func<T> func)
        {
            T result = default;
            ExceptionDispatchInfo error = null;
            using (var done = new ManualResetEventSlim())
            {
                _thread.Looper.Post(() =>
                {
                    try
                    {
                        result = func();
                    }
                    catch (Exception e)
                    {
                        error = ExceptionDispatchInfo.Capture(e);
                    }
                    finally
                    {
                        done.Set();
                    }
                });
                if (!done.Wait(TimeSpan.FromSeconds(30)))
                {
                    throw new TimeoutException("The app's main thread does not answer.");
                }
            }
            error?.Throw();
            return result;
        }

        /// <summary>
        /// Waits until the app has settled: its main loop idle for a moment, with no async void method
        /// still under way unless a dialog waits for the user; at most ten seconds.
        /// </summary>
        private void WaitIdle()
        {
            var deadline = DateTime.UtcNow.AddSeconds(10);
            var quiet = 0;
            while (quiet < 5 && DateTime.UtcNow < deadline)
            {
                Thread.Sleep(10);
                var looper = _thread.Looper;
                quiet = looper.IsQueueEmpty && (looper.IsIdle || _thread.Dialogs.Count > 0) ? quiet + 1 : 0;
                if (looper.IsQueueEmpty && looper == Android.OS.Looper.MainLooper && OnMain(ShowPages))
                {
                    quiet = 0;
                }
            }
        }

        /// <summary>
        /// What the next frame does on a device: pages that came onto the window are laid out and
        /// appear, those that left it disappear. True when any did.
        /// </summary>
        private bool ShowPages()
        {
            var attached = Display.Attached(_thread);
            var gone = _attached.Except(attached).Reverse().ToList();
            var come = attached.Except(_attached).ToList();
            _attached = attached;
            try
            {
                foreach (var page in gone)
                {
                    ((IPageController)page).SendDisappearing();
                }
                if (come.Count > 0)
                {
                    Display.Attach(attached[0]);
                }
                foreach (var page in come)
                {
                    ((IPageController)page).SendAppearing();
                }
            }
            catch (Exception e)
            {
                _thread.Looper.Crash = e;
            }
            return gone.Count + come.Count > 0;
        }

        private Element Find(string[] words, int count, out string note)
        {
            var name = string.Join(" ", words.Take(count));
            var element = Display.Find(_thread, name);
            note = element == null ? "nothing named or showing \"" + name + "\"" : null;
            return element;
        }

        private string Tap(string[] words)
        {
            var element = Find(words, words.Length, out var note);
            return element == null ? Natives.TapText(Display.Shown(_thread), string.Join(" ", words)) : Display.Tap(element);
        }

        private string Type(string[] words)
        {
            var element = Find(words, 1, out var note);
            if (!(element is InputView input))
            {
                return note ?? words[0] + " takes no text";
            }
            if (!input.IsEnabled || input.IsReadOnly)
            {
                return words[0] + " is not enabled";
            }
            input.SetValueFromRenderer(InputView.TextProperty, string.Join(" ", words.Skip(1)));
            return null;
        }

        private string Enter(string[] words)
        {
            var element = Find(words, 1, out var note);
            if (!(element is Entry entry))
            {
                return note ?? words[0] + " is not a text field";
            }
            ((IEntryController)entry).SendCompleted();
            return null;
        }

        private string Pick(string[] words)
        {
            var element = Find(words, 1, out var note);
            if (!(element is Picker picker))
            {
                return note ?? words[0] + " is not a picker";
            }
            if (words.Length < 2 || !int.TryParse(words[1], out var index) || index < 0 || index >= picker.Items.Count)
            {
                return "pick takes an index from 0 to " + (picker.Items.Count - 1);
            }
            picker.SetValueFromRenderer(Picker.SelectedIndexProperty, index);
            return null;
        }

        /// <summary>
        /// A touch at a height (dp from the view's top) goes through the view's Android renderer.
        /// </summary>
        private string Touch(string[] words)
        {
            var element = Find(words, 1, out var note);
            var renderer = element == null ? null : Natives.Renderer(element);
            if (renderer == null || words.Length < 2 || !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var y))
            {
                return note ?? (renderer == null ? words[0] + " has no Android renderer" : "touch takes a name and a height");
            }
            return Natives.Touch(renderer.View, y) ? null : words[0] + " takes no touch";
        }

        private string Answer(string[] words)
        {
            var dialog = _thread.Dialogs.LastOrDefault();
            if (dialog == null)
            {
                return "no dialog is open";
            }
            var answer = string.Join(" ", words);
            return dialog.Answer(answer) ? null : "the dialog offers no \"" + answer + "\"";
        }

        /// <summary>
        /// Back closes what is on top: the browser, the SDK's report screen, a dialog, a popup; else
        /// the activity handles it (the page first).
        /// </summary>
        private string Back(string[] words)
        {
            if (_thread.Browser != null)
            {
                _thread.Browser = null;
            }
            else if (com.dravavex.bug.BugReporting.ReportScreenOpen)
            {
                com.dravavex.bug.BugReporting.ReportScreenOpen = false;
            }
            else if (_thread.Dialogs.Count > 0)
            {
                _thread.Dialogs.Last().Cancel();
            }
            else if (PopupNavigation.Instance.PopupStack.Count > 0)
            {
                PopupNavigation.Instance.PopAsync();
            }
            else
            {
                _thread.TopActivity?.OnBackPressed();
            }
            return null;
        }

        private string Push(string[] words) => Natives.Push(words);

        private string Photo(string[] words)
        {
            if (words.Length == 0 || !File.Exists(words[0]))
            {
                return "photo takes an existing file";
            }
            CrossMedia.Current.NextPhotoPath = Path.GetFullPath(words[0]);
            return "the gallery and camera return " + words[0] + " next";
        }

        private string Snap(string[] words)
        {
            var element = Find(words, 1, out var note);
            if (!(element is SKCanvasView canvas))
            {
                return note ?? words[0] + " is not a canvas";
            }
            if (canvas.LastImage == null || words.Length < 2)
            {
                return canvas.LastImage == null ? words[0] + " has not been painted" : "snap takes a file name";
            }
            using (var png = canvas.LastImage.Encode(SKEncodedImageFormat.Png, 100))
            {
                File.WriteAllBytes(words[1], png.ToArray());
            }
            return "saved " + words[1];
        }
    }
}
