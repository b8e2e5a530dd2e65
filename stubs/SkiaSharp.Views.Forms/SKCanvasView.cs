// Stand-in for SkiaSharp.Views.Forms' SKCanvasView: paints into a SkiaSharp raster surface of the view's size.
using System;
using Xamarin.Forms;

namespace SkiaSharp.Views.Forms
{
    public class SKCanvasView : View
    {
        /// <summary>
        /// The size in pixels of the surface being painted, one pixel per unit of the view.
        /// </summary>
        public SKSize CanvasSize { get; private set; }

        /// <summary>
        /// What the last paint drew; the phone saves it as a PNG.
        /// </summary>
        public SKImage LastImage { get; private set; }

        /// <summary>
        /// Paints at once; before the view has a size there is nothing to paint, and the first
        /// size paints it.
        /// </summary>
        public void InvalidateSurface()
        {
            if (Width <= 0 || Height <= 0)
                return;

            var info = new SKImageInfo((int)Math.Ceiling(Width), (int)Math.Ceiling(Height));
            using (var surface = SKSurface.Create(info))
            {
                CanvasSize = new SKSize(info.Width, info.Height);
                OnPaintSurface(new SKPaintSurfaceEventArgs(surface, info));
                surface.Canvas.Flush();
                LastImage?.Dispose();
                LastImage = surface.Snapshot();
            }
        }

        protected virtual void OnPaintSurface(SKPaintSurfaceEventArgs e)
        {
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            InvalidateSurface();
        }
    }
}
