// Stand-in for Android.Graphics.Drawables.Drawable: something a view draws within its bounds.
namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object
    {
        public int Left { get; private set; }

        public int Top { get; private set; }

        public int Right { get; private set; }

        public int Bottom { get; private set; }

        /// <summary>
        /// The edges are only stored, whereas Android's version also calls OnBoundsChange when they
        /// change.
        /// </summary>
        public void SetBounds(int left, int top, int right, int bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public abstract void Draw(Canvas canvas);
    }

    /// <summary>
    /// What View.SetBackgroundColor puts behind a view.
    /// </summary>
    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color)
        {
            Color = color;
        }

        public Color Color { get; }

        public override void Draw(Canvas canvas) => canvas.DrawRect(Left, Top, Right, Bottom, new Paint { Color = Color });
    }
}
