// Stand-in for Android.OS.Looper: the main thread's message queue, which the host (the phone) runs.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Android.OS
{
    public sealed class Looper
    {
        private readonly BlockingCollection<Action> _queue = new BlockingCollection<Action>();
        private Thread _thread;
        private int _pending;
        private int _operations;

        /// <summary>
        /// Until a host prepares one, the main looper has no thread and runs what is posted at once,
        /// so code that only needs Xamarin.Forms' services (tests without the phone) works.
        /// </summary>
        public static Looper MainLooper { get; private set; } = new Looper();

        /// <summary>
        /// Makes a new main looper and runs it on its own thread; the host does this once per start of the app.
        /// </summary>
        public static Looper PrepareMainLooper()
        {
            var looper = new Looper();
            looper._thread = new Thread(looper.Loop) { IsBackground = true, Name = "main" };
            MainLooper = looper;
            looper._thread.Start();
            return looper;
        }

        public bool IsCurrentThread => _thread == null || Thread.CurrentThread == _thread;

        /// <summary>
        /// Nothing queued or running, and no async void method of the app still under way (an
        /// awaited request, delay or animation); the host waits for this before it shows the screen.
        /// </summary>
        public bool IsIdle => _pending == 0 && _operations == 0;

        public bool IsQueueEmpty => _pending == 0;

        /// <summary>
        /// The last exception that escaped to the main loop (on a device the app would close); the host shows it.
        /// </summary>
        public Exception Crash { get; set; }

        public void Post(Action action)
        {
            if (_thread == null)
            {
                action();
                return;
            }
            Interlocked.Increment(ref _pending);
            try
            {
                _queue.Add(action);
            }
            catch (InvalidOperationException)
            {
                // The app has quit; what it posts afterwards is dropped.
                Interlocked.Decrement(ref _pending);
            }
        }

        public void Quit() => _queue.CompleteAdding();

        private void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new MainContext(this));
            foreach (var action in _queue.GetConsumingEnumerable())
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    Crash = e;
                }
                Interlocked.Decrement(ref _pending);
            }
        }

        /// <summary>
        /// Brings awaits back to the main thread, as on Android, and counts the async void methods under way.
        /// </summary>
        private sealed class MainContext : SynchronizationContext
        {
            private readonly Looper _looper;

            public MainContext(Looper looper)
            {
                _looper = looper;
            }

            public override void Post(SendOrPostCallback d, object state) => _looper.Post(() => d(state));

            public override void Send(SendOrPostCallback d, object state)
            {
                if (_looper.IsCurrentThread)
                {
                    d(state);
                    return;
                }
                using (var done = new ManualResetEventSlim())
                {
                    _looper.Post(() =>
                    {
                        try
                        {
                            d(state);
                        }
                        finally
                        {
                            done.Set();
                        }
                    });
                    done.Wait();
                }
            }

            public override void OperationStarted() => Interlocked.Increment(ref _looper._operations);

            public override void OperationCompleted() => Interlocked.Decrement(ref _looper._operations);

            public override SynchronizationContext CreateCopy() => this;
        }
    }
}
