// Stand-in for Android.Widget.LinearLayout: children side by side, sharing the width by their weights.
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }

        public Orientation Orientation { get; set; }

        /// <summary>
        /// Lays the children out in a row (the app's only orientation), each its weight's share of the width left after the margins.
        /// </summary>
        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            float weights = 0;
            var width = right - left;
            for (var i = 0; i < ChildCount; i++)
            {
                var p = (LayoutParams)GetChildAt(i).LayoutParameters;
                weights += p.Weight;
                width -= p.LeftMargin + p.RightMargin;
            }
            var x = 0;
            for (var i = 0; i < ChildCount; i++)
            {
                var p = (LayoutParams)GetChildAt(i).LayoutParameters;
                var childWidth = weights == 0 ? 0 : (int)(width * p.Weight / weights);
                x += p.LeftMargin;
                GetChildAt(i).Layout(x, 0, x + childWidth, bottom - top);
                x += childWidth + p.RightMargin;
            }
        }

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height, float weight) : base(width, height)
            {
                Weight = weight;
            }

            public float Weight { get; set; }
        }
    }

    public enum Orientation
    {
        Horizontal,
        Vertical
    }
}
