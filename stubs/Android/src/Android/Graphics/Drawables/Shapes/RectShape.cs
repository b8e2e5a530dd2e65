// Stand-in for Android.Graphics.Drawables.Shapes.Shape and RectShape: the outline a ShapeDrawable draws.
namespace Android.Graphics.Drawables.Shapes
{
    public abstract class Shape : Java.Lang.Object
    {
        internal abstract void Draw(Canvas canvas, Paint paint, int left, int top, int right, int bottom);
    }

    public class RectShape : Shape
    {
        internal override void Draw(Canvas canvas, Paint paint, int left, int top, int right, int bottom) =>
            canvas.DrawRect(left, top, right, bottom, paint);
    }
}
