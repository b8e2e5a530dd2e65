/*
 * Styles a RectangularButton with a book-weight font, 16 sp text, 0.3 em letter spacing and
 * gravity taken from its TextAlignment. The element's background and text colours are cached in
 * fields. When the button is disabled it shows the app's "Gray" resource with white text, and when
 * it is re-enabled the cached colours are put back. OnElementChanged seeds the cache and applies
 * the styling. Later BackgroundColor or TextColor changes only refresh the cache, and an IsEnabled
 * change swaps the colours and re-applies spacing and alignment.
 */
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Obdedor.Droid.Renderers;
using Obdedor.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Color = Android.Graphics.Color;
using GravityFlags = Android.Views.GravityFlags;

[assembly: ExportRenderer(typeof(RectangularButton), typeof(RectangularButtonRenderer))]
namespace Obdedor.Droid.Renderers
{
    public class RectangularButtonRenderer : ButtonRenderer
    {
        private readonly Context _context;
        private readonly Typeface _mainFont;
        /// <summary>
        /// The last background colour read from the element; it is restored when the button becomes
        /// enabled again.
        /// </summary>
        private Xamarin.Forms.Color _bgColor;
        /// <summary>
        /// The last text colour read from the element, restored alongside the background.
        /// </summary>
        private Xamarin.Forms.Color _txtColor;

        public RectangularButtonRenderer(Context context)
        : base(context)
        {
            _context = context;
            _mainFont = Typeface.CreateFromAsset(_context.ApplicationContext.Assets, "CircularStd-Book.otf");
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // Property names are compared as plain strings, so they must match the Forms property
            // names exactly.
            if (e.PropertyName == "IsEnabled")
            {
                if (Control != null)
                {
                    if (!Element.IsEnabled)
                    {
                        // Application.Current.Resources must hold a Color under "Gray"; a missing
                        // key or another type throws here.
                        Control.SetBackgroundColor(((Xamarin.Forms.Color)Application.Current.Resources["Gray"]).ToAndroid());
                        Control.SetTextColor(Xamarin.Forms.Color.White.ToAndroid());
                    }
                    else
                    {
                        Control.SetBackgroundColor(_bgColor.ToAndroid());
                        Control.SetTextColor(_txtColor.ToAndroid());
                    }

                    // Spacing and gravity are applied again after the colour swap, keeping the
                    // look consistent in both states.
                    UpdateTextTracking();
                    UpdateTextAlignment();
                }
            }
            else if (e.PropertyName == "BackgroundColor")
                _bgColor = Element.BackgroundColor;
            else if (e.PropertyName == "TextColor")
                _txtColor = Element.TextColor;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Button> e)
        {
            base.OnElementChanged(e);
            if (Control != null && Element != null)
            {
                // The cache is filled before the disabled check below, so a later re-enable has
                // colours to restore.
                _bgColor = Element.BackgroundColor;
                _txtColor = Element.TextColor;

                Control.SetBackgroundColor(_bgColor.ToAndroid());
                Control.SetTextColor(_txtColor.ToAndroid());
                // TextView.TextSize is in scaled pixels, so this is 16 sp.
                Control.TextSize = 16;
                Control.Typeface = _mainFont;
                UpdateTextTracking();
                UpdateTextAlignment();
                // A button that starts disabled gets the grey look at once.
                if (!Element.IsEnabled)
                    OnElementPropertyChanged(Element, new PropertyChangedEventArgs("IsEnabled"));
            }
        }

        private void UpdateTextTracking()
        {
            // LetterSpacing is measured in ems; 0.3 adds three tenths of the text size between
            // letters.
            Control.LetterSpacing = 0.3f;
        }

        private void UpdateTextAlignment()
        {
            // Padding is cleared so the gravity below places the text right against the button's
            // edges.
            Control.SetPadding(0, 0, 0, 0);

            // Start maps to left and vertically centred, Center maps to centred on both axes, and
            // any other value maps to right and vertically centred. The cast requires the element
            // to be a RectangularButton, which is the type this renderer is registered for.
            Control.Gravity = ((RectangularButton)Element).TextAlignment == TextAlignment.Start
                ? GravityFlags.Left | GravityFlags.CenterVertical
                : ((RectangularButton)Element).TextAlignment == TextAlignment.Center
                    ? GravityFlags.Center
                    : GravityFlags.Right | GravityFlags.CenterVertical;
        }
    }
}
