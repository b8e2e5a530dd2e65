/*
 * Copies the ShadowedStackLayout element's Elevation onto the Android view, so the platform draws
 * the matching shadow. The value is set when an element is attached and set again after every
 * property change.
 */
using System.ComponentModel;
using Android.Content;
using Obdedor.Droid.Renderers;
using Obdedor.Views;
using Xamarin.Forms.Platform.Android;
using ShadowedStackLayout = Obdedor.Views.ShadowedStackLayout;

[assembly: Xamarin.Forms.ExportRenderer(typeof(ShadowedStackLayout), typeof(ShadowedStackLayoutRenderer))]
namespace Obdedor.Droid.Renderers
{
    public class ShadowedStackLayoutRenderer : VisualElementRenderer<ShadowedStackLayout>
    {
        public ShadowedStackLayoutRenderer(Context context)
        : base(context)
        {}

        protected override void OnElementChanged(ElementChangedEventArgs<ShadowedStackLayout> e)
        {
            base.OnElementChanged(e);

            // A null NewElement means the renderer is being detached, so no elevation is read.
            if (e.NewElement != null)
                Elevation = e.NewElement.Elevation;
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            // Any property change re-applies the value, not only Elevation; the assignment is a
            // plain copy of one number.
            if (Element != null)
                Elevation = Element.Elevation;
        }
    }
}
