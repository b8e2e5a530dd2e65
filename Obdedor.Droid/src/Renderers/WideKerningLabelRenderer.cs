/*
 * Renders WideKerningLabel elements with four bundled typefaces, which the constructor loads once
 * per renderer. The typeface is chosen from the Bold and Italic flags, and the underline paint
 * flag follows the element's UnderlineText. Font and underline are re-applied after every property
 * change, so changes to FontAttributes or UnderlineText take effect. The 0.3 em letter spacing is
 * set only when an element is attached.
 */
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Label = Obdedor.Views.WideKerningLabel;
using Obdedor.Droid.Renderers;
using FormsLabel = Xamarin.Forms.Label;

[assembly: ExportRenderer(typeof(Label), typeof(WideKerningLabelRenderer))]
namespace Obdedor.Droid.Renderers
{
    public class WideKerningLabelRenderer : LabelRenderer
    {
        private readonly Typeface _bold;
        private readonly Typeface _boldItalic;
        private readonly Context _context;
        private readonly Typeface _italic;
        private readonly Typeface _normal;

        public WideKerningLabelRenderer(Context context)
            : base(context)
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
            // UpdateFontType runs on any property change, not just font-related ones.
            if (Control != null && Element != null)
                UpdateFontType();
        }

        protected override void OnElementChanged(ElementChangedEventArgs<FormsLabel> e)
        {
            base.OnElementChanged(e);
            if (Control != null && Element != null)
            {
                UpdateFontType();
                UpdateTextTracking();
            }
        }

        private void UpdateFontType()
        {
            // With both flags set the result is bold italic, with Bold alone it is bold, with
            // Italic alone it is italic, and with neither it is the normal book face.
            if (Element.FontAttributes.HasFlag(FontAttributes.Bold))
                Control.Typeface = Element.FontAttributes.HasFlag(FontAttributes.Italic) ? _boldItalic : _bold;
            else if (Element.FontAttributes.HasFlag(FontAttributes.Italic))
                Control.Typeface = _italic;
            else
                Control.Typeface = _normal;


            // The cast relies on the element being a WideKerningLabel, the type this renderer is
            // registered for. The OR and the AND-NOT change only the underline bit and leave the
            // other paint flags as they were.
            if (((Label)Element).UnderlineText)
                Control.PaintFlags |= PaintFlags.UnderlineText;
            else
                Control.PaintFlags &= ~PaintFlags.UnderlineText;
        }

        private void UpdateTextTracking()
        {
            // LetterSpacing is in ems, so 0.3 adds three tenths of the text size between letters.
            Control.LetterSpacing = 0.3f;
        }
    }
}
