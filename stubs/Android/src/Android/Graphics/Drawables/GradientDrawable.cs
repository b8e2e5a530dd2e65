// Stand-in for Android.Graphics.Drawables.GradientDrawable: a <shape> from drawable XML, filled and stroked.
namespace Android.Graphics.Drawables
{
    public class GradientDrawable : Drawable
    {
        private Color _color = Color.Transparent;
        private int _strokeWidth;
        private Color _strokeColor;

        public void SetColor(int argb) => _color = new Color(argb);

        public void SetStroke(int width, Color color)
        {
            _strokeWidth = width;
            _strokeColor = color;
        }

        /// <summary>
        /// This always draws a rectangle, whereas Android's version also draws ovals, rounded
        /// corners and gradients.
        /// </summary>
        public override void Draw(Canvas canvas)
        {
            canvas.DrawRect(Left, Top, Right, Bottom, new Paint { Color = _color });
            if (_strokeWidth > 0)
            {
                var stroke = new Paint { Color = _strokeColor, StrokeWidth = _strokeWidth };
                stroke.SetStyle(Paint.Style.Stroke);
                canvas.DrawRect(Left, Top, Right, Bottom, stroke);
            }
        }
    }
}
