/*
 * Clips every Xamarin.Forms Image to a circle centred in its view and draws a thin white ring over
 * the circle's edge. On API levels below JellyBean MR2 the view uses a software layer, because
 * hardware-accelerated canvases there do not support clipPath. DrawChild draws the child inside
 * the clip, restores the canvas and then strokes the ring. If anything in that sequence throws, it
 * falls back to a plain unclipped draw.
 */
using System;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Obdedor.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Math = System.Math;
using View = Android.Views.View;

[assembly: ExportRenderer(typeof(Image), typeof(OvalImageRenderer))]
namespace Obdedor.Droid.Renderers
{
    public class OvalImageRenderer : ImageRenderer
    {
        public OvalImageRenderer(Context context)
        : base(context)
        {}

        protected override void OnElementChanged(ElementChangedEventArgs<Image> e)
        {
            base.OnElementChanged(e);
            // The layer type is set only on the first attach; a replaced element keeps it.
            if (e.OldElement == null && Build.VERSION.SdkInt < BuildVersionCodes.JellyBeanMr2)
                SetLayerType(LayerType.Software, null);
        }

        protected override bool DrawChild(Canvas canvas, View child, long drawingTime)
        {
            try
            {
                // The radius uses integer maths and is inset by half the 10 unit stroke value. For
                // example, Width 200 and Height 100 give 100 / 2 = 50, minus 5 = 45.
                var radius = Math.Min(Width, Height) / 2;
                var strokeWidth = 10;
                radius -= strokeWidth / 2;

                var path = new Path();
                path.AddCircle(Width / 2, Height / 2, radius, Path.Direction.Ccw);

                // Save and Restore limit the clip to the child's drawing, so the ring drawn
                // afterwards is not clipped.
                canvas.Save();
                canvas.ClipPath(path);

                var result = base.DrawChild(canvas, child, drawingTime);
                canvas.Restore();

                path = new Path();
                path.AddCircle(Width / 2, Height / 2, radius, Path.Direction.Ccw);

                // A 5 px stroke centred on radius 45 covers roughly 42.5 to 47.5, so it lies over
                // the clipped image edge.
                var paint = new Paint
                {
                    AntiAlias = true,
                    StrokeWidth = 5,
                };

                paint.SetStyle(Paint.Style.Stroke);
                paint.Color = Android.Graphics.Color.White;
                canvas.DrawPath(path, paint);
                paint.Dispose();
                path.Dispose();

                return result;
            }
            catch (Exception)
            {
            }

            // Reached only when an exception was caught above, and draws the child without the
            // circular clip.
            return base.DrawChild(canvas, child, drawingTime);
        }
    }
}
