// Stand-in for Android.Graphics.Drawables.ShapeDrawable: a Shape drawn with its own Paint.
using Android.Graphics.Drawables.Shapes;

namespace Android.Graphics.Drawables
{
    public class ShapeDrawable : Drawable
    {
        public Shape Shape { get; set; }

        public Paint Paint { get; } = new Paint();

        public override void Draw(Canvas canvas) => Shape?.Draw(canvas, Paint, Left, Top, Right, Bottom);
    }
}
