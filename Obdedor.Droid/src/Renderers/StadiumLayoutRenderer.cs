/*
 * Draws a StadiumLayout's background as a pill: a filled rounded rectangle in the element's
 * background colour. The corner radius is half the height for horizontal stretching and half the
 * width otherwise. The view's own background is then made transparent, so only the pill shows. A
 * BackgroundColor change invalidates the view so the pill is redrawn in the new colour.
 */
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Obdedor.Droid.Renderers;
using Obdedor.Views;
using Xamarin.Forms.Platform.Android;
using StadiumLayout = Obdedor.Views.StadiumLayout;

[assembly: Xamarin.Forms.ExportRenderer(typeof(StadiumLayout), typeof(StadiumLayoutRenderer))]
namespace Obdedor.Droid.Renderers
{
    public class StadiumLayoutRenderer : VisualElementRenderer<StadiumLayout>
    {
        public StadiumLayoutRenderer(Context context)
        : base(context)
        {}

        protected override void OnElementChanged(ElementChangedEventArgs<StadiumLayout> e)
        {
            base.OnElementChanged(e);
            // View groups skip OnDraw by default, so drawing is enabled once, on the first attach.
            if (e.OldElement == null)
                SetWillNotDraw(false);
        }

        protected override void OnDraw(Canvas canvas)
        {
            var paint = new Paint
            {
                Color = Element.BackgroundColor.ToAndroid()
            };

            paint.SetStyle(Paint.Style.Fill);

            // For example, a horizontal layout of 300 by 80 gets a radius of 40 on both axes,
            // giving semicircular ends. The radius is computed with integer division.
            canvas.DrawRoundRect(0, 0, Width, Height,
                Element.StretchDirection == StadiumLayout.StretchDirections.Horizontal
                    ? (Height / 2)
                    : (Width / 2),
                Element.StretchDirection == StadiumLayout.StretchDirections.Horizontal
                    ? (Height / 2)
                    : (Width / 2),
                paint);

            // Clearing the rectangular background keeps it from showing around the rounded
            // corners.
            SetBackgroundColor(Color.Transparent);
        }

        /// <summary>
        /// The base renderer applies every change; a new background colour also redraws the pill.
        /// </summary>
        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            // OnDraw reads BackgroundColor, so the view has to be invalidated before the new
            // colour appears.
            if (e.PropertyName == "BackgroundColor")
                Invalidate();
        }
    }
}
