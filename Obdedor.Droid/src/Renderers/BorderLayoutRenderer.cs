/*
 * Draws a stroked rectangle along the edges of a BorderLayout, using the element's BorderColor and
 * BorderWidth.
 */
using Android.Content;
using Android.Graphics;
using Obdedor.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Android.Content.PM;

[assembly: ExportRenderer(typeof(BorderLayout), typeof(Obdedor.Droid.Renderers.BorderLayoutRenderer))]

namespace Obdedor.Droid.Renderers
{
    public class BorderLayoutRenderer : VisualElementRenderer<BorderLayout>
    {
        public BorderLayoutRenderer(Context context) : base(context) { }

        protected override void OnElementChanged(ElementChangedEventArgs<BorderLayout> e)
        {
            base.OnElementChanged(e);

            if (e.OldElement == null)
            {
                // Layouts skip OnDraw by default. Clearing this flag once, when the first element
                // attaches, makes the border get drawn.
                SetWillNotDraw(false);
            }
        }
        protected override void OnDraw(Canvas canvas)
        {
            Paint paint = new Paint
            {
                Color = Element.BorderColor.ToAndroid(),
                StrokeWidth = Element.BorderWidth * Resources.DisplayMetrics.Density
            };
            paint.SetStyle(Paint.Style.Stroke);

            // The stroke is centered on the rectangle's edge, so insetting by half its width keeps
            // it fully inside the view. For example, BorderWidth 2 at density 3 gives a 6 px
            // stroke drawn from 3 to Width-3.
            canvas.DrawRect(paint.StrokeWidth / 2, paint.StrokeWidth / 2, Width - paint.StrokeWidth / 2, Height-paint.StrokeWidth /  2, paint);
        }
    }
}
