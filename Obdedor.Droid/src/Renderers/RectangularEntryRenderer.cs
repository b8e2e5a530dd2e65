/*
 * Styles a RectangularEntry as an underlined field. The underline drawable goes on the renderer's
 * own view, and the native edit text is made transparent so the underline shows through. Elevation
 * 5 is applied with child and padding clipping turned off, so the shadow is not cut. Text uses a
 * bold bundled font at 16 sp, left-aligned and vertically centred, with 32 px horizontal padding
 * and the app's "Green" colour.
 */
using Android.Content;
using Android.Graphics;
using Obdedor.Droid.Renderers;
using Obdedor.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Color = Android.Graphics.Color;
using GravityFlags = Android.Views.GravityFlags;

[assembly:ExportRenderer(typeof(RectangularEntry), typeof(RectangularEntryRenderer))]
namespace Obdedor.Droid.Renderers
{
    public class RectangularEntryRenderer : EntryRenderer
    {
        private readonly Context _context;
        private readonly Typeface _mainFont;

        public RectangularEntryRenderer(Context context)
        : base(context)
        {
            _context = context;
            _mainFont = Typeface.CreateFromAsset(_context.ApplicationContext.Assets, "CircularStd-Bold.otf");
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);

            if (Control != null)
            {
                // This sets the wrapper view's background rather than the native control's.
                Background = Resources.GetDrawable(Resource.Drawable.EntryUnderline, null);
                Control.SetBackgroundColor(Xamarin.Forms.Color.Transparent.ToAndroid());
                Elevation = 5;
                SetClipChildren(false);
                SetClipToPadding(false);
                Control.TextSize = 16;
                Control.Gravity = GravityFlags.Left | GravityFlags.CenterVertical;
                // SetPadding takes raw pixels, so the 32 px inset varies in physical size with
                // screen density.
                Control.SetPadding(32, 0, 32, 0);
                Control.Typeface = _mainFont;
                // Application.Current.Resources must hold a Color under "Green", or this line
                // throws.
                Control.SetTextColor(((Xamarin.Forms.Color)Application.Current.Resources["Green"]).ToAndroid());
            }
        }
    }
}
