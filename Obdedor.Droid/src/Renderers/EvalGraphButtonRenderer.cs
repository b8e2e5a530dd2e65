/*
 * Styles Android buttons for Xamarin.Forms Buttons that have no more specific renderer. When an
 * element is attached, the native button gets a bold bundled font, zero padding, no press
 * animation, and black text unless the element sets its own text colour. Its background is then
 * replaced by a layered drawable resource, and that resource's pressed layer is tinted with the
 * element's background colour. The font is loaded once per renderer, in the constructor.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Obdedor.Droid.Renderers;
using Xamarin.Forms.Platform.Android;
using Color = Android.Graphics.Color;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.Button), typeof(EvalGraphButtonRenderer))]
namespace Obdedor.Droid.Renderers
{
    public class EvalGraphButtonRenderer : ButtonRenderer
    {
        private readonly Android.Graphics.Typeface _mainFont;

        public EvalGraphButtonRenderer(Context context)
            : base(context)
        {
            _mainFont = Android.Graphics.Typeface.CreateFromAsset(Context.Assets, "CircularStd-Bold.otf");
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.Button> e)
        {
            base.OnElementChanged(e);
            if (Control != null && Element != null)
            {
                Control.SetTextColor(Color.Black);
                // Clearing the animator removes the default elevation change when the button is
                // pressed.
                Control.StateListAnimator = null;
                Control.Typeface = _mainFont;
                Control.SetPadding(0, 0, 0, 0);
                // The element's TextColor replaces the black set above, unless it is left at its
                // default.
                if (!Element.TextColor.IsDefault)
                    Control.SetTextColor(Element.TextColor.ToAndroid());
                // The background is replaced after the text styling, so the resource's layers are
                // what show behind the text.
                Control.SetBackground(Resources.GetDrawable(Resource.Drawable.Button_Barchart, null));

                // The cast assumes the resource is a layer list that has a layer with id
                // bgshapePressed; any other drawable makes the cast throw.
                var backgroundClip = (LayerDrawable)Control.Background;
                var shapeDrawablePressed =
                    (GradientDrawable)backgroundClip.FindDrawableByLayerId(Resource.Id.bgshapePressed);
                shapeDrawablePressed.SetColor((int)Element.BackgroundColor.ToAndroid());
            }
        }
    }
}
