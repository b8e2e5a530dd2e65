// Stand-in for Android.Views.ViewGroup: a view holding child views, drawn after its own content.
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;

namespace Android.Views
{
    public class ViewGroup : View
    {
        private readonly List<View> _children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
            // Groups skip their own OnDraw until told otherwise, as on a device.
            SetWillNotDraw(true);
        }

        public int ChildCount => _children.Count;

        public bool ClipChildren { get; private set; } = true;

        public bool ClipToPadding { get; private set; } = true;

        public View GetChildAt(int index) => _children[index];

        /// <summary>
        /// A child without layout params gets MatchParent both ways here, while Android's default
        /// params are WrapContent.
        /// </summary>
        public void AddView(View child) => AddView(child, child.LayoutParameters ?? new LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent));

        public void AddView(View child, LayoutParams layoutParams)
        {
            child.LayoutParameters = layoutParams;
            _children.Add(child);
        }

        public void RemoveView(View child) => _children.Remove(child);

        public void RemoveAllViews() => _children.Clear();

        public void SetClipChildren(bool clipChildren) => ClipChildren = clipChildren;

        public void SetClipToPadding(bool clipToPadding) => ClipToPadding = clipToPadding;

        /// <summary>
        /// Children draw without any translation to their position and without clipping, whatever
        /// ClipChildren says.
        /// </summary>
        protected override void DispatchDraw(Canvas canvas)
        {
            foreach (var child in _children)
            {
                DrawChild(canvas, child, 0);
            }
        }

        protected virtual bool DrawChild(Canvas canvas, View child, long drawingTime)
        {
            child.Draw(canvas);
            return false;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }

            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height)
            {
            }

            public int LeftMargin { get; set; }

            public int RightMargin { get; set; }
        }
    }

    public class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerLayoutParams() : base(MatchParent, MatchParent)
        {
        }
    }
}
