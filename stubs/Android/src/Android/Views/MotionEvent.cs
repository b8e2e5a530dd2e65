// Stand-in for Android.Views.MotionEvent: one touch event, in the view's pixels.
namespace Android.Views
{
    public class MotionEvent : Java.Lang.Object
    {
        private float _y;

        public MotionEventActions Action { get; private set; }

        /// <summary>
        /// Unlike Android, this keeps only the action and y.
        /// </summary>
        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, int metaState) =>
            new MotionEvent { Action = action, _y = y };

        public float GetY() => _y;
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3
    }
}
