// Stand-in for Android.App.Dialog: a window over the activity that waits until the user answers it.
namespace Android.App
{
    public abstract class Dialog : Java.Lang.Object
    {
        public void Show() => ActivityThread.Current.Dialogs.Add(this);

        public void Dismiss() => ActivityThread.Current.Dialogs.Remove(this);

        /// <summary>
        /// What the dialog shows (title, message, buttons), as the phone prints it.
        /// </summary>
        public abstract string Text { get; }

        /// <summary>
        /// The user's answer (the button tapped, or what a picker dialog asks for); returns false if
        /// the dialog offers no such answer.
        /// </summary>
        public abstract bool Answer(string answer);

        /// <summary>
        /// The Back key closes the dialog, as its cancel button would.
        /// </summary>
        public abstract void Cancel();
    }
}
