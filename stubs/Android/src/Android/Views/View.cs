// Stand-in for Android.Views.View: a native view's state, its layout box, drawing (onto a recording Canvas) and touch.
using System;
using System.Threading;
using Android.Animation;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;

namespace Android.Views
{
    public class View : Java.Lang.Object
    {
        private static int _lastId;
        private static View _focused;
        private bool _willNotDraw;

        public View(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public Resources Resources => Context.Resources;

        public int Id { get; set; }

        public int Left { get; private set; }

        public int Top { get; private set; }

        public int Right { get; private set; }

        public int Bottom { get; private set; }

        public int Width => Right - Left;

        public int Height => Bottom - Top;

        public bool Enabled { get; set; } = true;

        public Drawable Background { get; set; }

        public float Elevation { get; set; }

        public LayerType LayerType { get; private set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public StateListAnimator StateListAnimator { get; set; }

        public bool FocusableInTouchMode { get; set; }

        public bool IsFocused => _focused == this;

        public event EventHandler Click;

        public event EventHandler<FocusChangeEventArgs> FocusChange;

        public static int GenerateViewId() => Interlocked.Increment(ref _lastId);

        public void SetBackgroundColor(Color color) => Background = new ColorDrawable(color);

        public void SetPadding(int left, int top, int right, int bottom)
        {
            PaddingLeft = left;
            PaddingTop = top;
            PaddingRight = right;
            PaddingBottom = bottom;
        }

        public int PaddingLeft { get; private set; }

        public int PaddingTop { get; private set; }

        public int PaddingRight { get; private set; }

        public int PaddingBottom { get; private set; }

        public void SetWillNotDraw(bool willNotDraw) => _willNotDraw = willNotDraw;

        /// <summary>
        /// The paint is ignored in this stub, while Android applies it to the layer.
        /// </summary>
        public void SetLayerType(LayerType layerType, Paint paint) => LayerType = layerType;

        /// <summary>
        /// The phone draws every view again after each command, so there is nothing to schedule.
        /// </summary>
        public void Invalidate()
        {
        }

        public void Layout(int l, int t, int r, int b)
        {
            var changed = l != Left || t != Top || r != Right || b != Bottom;
            Left = l;
            Top = t;
            Right = r;
            Bottom = b;
            OnLayout(changed, l, t, r, b);
        }

        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
        }

        /// <summary>
        /// The shadow an elevation casts, the background, then (unless it will not draw) the view's own content and its children.
        /// </summary>
        public void Draw(Canvas canvas)
        {
            if (Elevation > 0)
            {
                // The shadow is recorded as text on the canvas rather than drawn.
                canvas.Drawn.Add($"shadow {Elevation:0.#}");
            }
            Background?.SetBounds(0, 0, Width, Height);
            Background?.Draw(canvas);
            if (!_willNotDraw)
            {
                OnDraw(canvas);
            }
            DispatchDraw(canvas);
        }

        protected virtual void OnDraw(Canvas canvas)
        {
        }

        protected virtual void DispatchDraw(Canvas canvas)
        {
        }

        /// <summary>
        /// This goes straight to OnTouchEvent, while Android's dispatchTouchEvent first offers the
        /// event to any touch listener.
        /// </summary>
        public bool DispatchTouchEvent(MotionEvent e) => OnTouchEvent(e);

        /// <summary>
        /// A tap ends in a click, except on a view that takes focus on touch and had none: that tap only focuses it.
        /// </summary>
        public virtual bool OnTouchEvent(MotionEvent e)
        {
            if (!Enabled || e.Action != MotionEventActions.Up)
            {
                return Enabled;
            }
            if (FocusableInTouchMode && !IsFocused)
            {
                var previous = _focused;
                _focused = this;
                previous?.FocusChange?.Invoke(previous, new FocusChangeEventArgs(false));
                FocusChange?.Invoke(this, new FocusChangeEventArgs(true));
            }
            else
            {
                Click?.Invoke(this, EventArgs.Empty);
            }
            return true;
        }

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus)
            {
                HasFocus = hasFocus;
            }

            public bool HasFocus { get; }
        }
    }

    public enum LayerType
    {
        None,
        Software,
        Hardware
    }
}
