/*
 * Applies the bundled CircularStd fonts to Xamarin.Forms Labels, choosing among four preloaded
 * typefaces by the label's FontAttributes. The choice is made when the native control is first
 * attached and again whenever FontAttributes changes; other property changes leave the typeface
 * alone.
 */
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Obdedor.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(Label), typeof(Obdedor.Droid.Renderers.DefaultLabelRenderer))]
namespace Obdedor.Droid.Renderers
{
    public class DefaultLabelRenderer : LabelRenderer
    {
        private readonly Typeface _bold;
        private readonly Typeface _boldItalic;
        private readonly Context _context;
        private readonly Typeface _italic;
        private readonly Typeface _normal;
        /// <summary>
        /// All four typefaces are created once per renderer, so switching styles later does not
        /// reload assets.
        /// </summary>
        public DefaultLabelRenderer(Context context) : base(context)
        {
            _context = context;
            _normal = Typeface.CreateFromAsset(_context.ApplicationContext.Assets, "CircularStd-Book.otf");
            _bold = Typeface.CreateFromAsset(_context.ApplicationContext.Assets, "CircularStd-Bold.otf");
            _italic = Typeface.CreateFromAsset(_context.ApplicationContext.Assets, "CircularStd-BookItalic.otf");
            _boldItalic = Typeface.CreateFromAsset(_context.ApplicationContext.Assets, "CircularStd-BoldItalic.otf");
        }
        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            // Both Control and Element are checked here because UpdateFontType dereferences both
            // of them.
            if (e.PropertyName == "FontAttributes" && Control != null && Element != null)
            {
                UpdateFontType();
            }
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);
            if (Control != null && Element != null)
            {
                UpdateFontType();
            }
        }
        private void UpdateFontType()
        {
            // Bold is tested first. Bold|Italic gives _boldItalic, Bold alone gives _bold, Italic
            // alone gives _italic, and None gives _normal.
            if (Element.FontAttributes.HasFlag(FontAttributes.Bold))
            {
                Control.Typeface = Element.FontAttributes.HasFlag(FontAttributes.Italic) ? _boldItalic : _bold;
            }
            else if (Element.FontAttributes.HasFlag(FontAttributes.Italic))
            {
                Control.Typeface = _italic;
            }
            else
            {
                Control.Typeface = _normal;
            }
        }
    }
}
