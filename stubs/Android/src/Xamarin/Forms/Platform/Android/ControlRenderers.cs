// Stand-in for Xamarin.Forms.Platform.Android's LabelRenderer, ButtonRenderer, EntryRenderer and ImageRenderer: each element's native control, kept up with its text, colour, size and image.
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Android.Widget;
using AButton = Android.Widget.Button;

namespace Xamarin.Forms.Platform.Android
{
    public class LabelRenderer : ViewRenderer<Label, TextView>
    {
        public LabelRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);
            if (Control == null)
            {
                SetNativeControl(new TextView(Context));
            }
            // Formatted text is flattened to its plain string here, losing the span styling that
            // Xamarin.Forms' LabelRenderer keeps.
            TextRenderers.Update(Control, Element.FormattedText?.ToString() ?? Element.Text, Element.TextColor, Element.FontSize);
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            TextRenderers.Update(Control, Element.FormattedText?.ToString() ?? Element.Text, Element.TextColor, Element.FontSize);
        }
    }

    public class ButtonRenderer : ViewRenderer<Button, AButton>
    {
        public ButtonRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Button> e)
        {
            base.OnElementChanged(e);
            if (Control == null)
            {
                SetNativeControl(new AButton(Context));
                Control.Click += (sender, args) => Element.SendClicked();
            }
            UpdateBackgroundColor();
            TextRenderers.Update(Control, Element.Text, Element.TextColor, Element.FontSize);
        }

        /// <summary>
        /// A button's colour is its native button's background.
        /// </summary>
        protected override void UpdateBackgroundColor()
        {
            if (Control != null && !Element.BackgroundColor.IsDefault)
            {
                Control.SetBackgroundColor(Element.BackgroundColor.ToAndroid());
            }
        }

        /// <summary>
        /// Text colour follows the element here only on a change of its own, so a renderer's own colouring stays.
        /// </summary>
        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == Button.TextProperty.PropertyName || e.PropertyName == Button.TextColorProperty.PropertyName
                || e.PropertyName == Button.FontSizeProperty.PropertyName)
            {
                TextRenderers.Update(Control, Element.Text, Element.TextColor, Element.FontSize);
            }
        }
    }

    public class FormsEditText : EditText
    {
        public FormsEditText(Context context) : base(context)
        {
        }
    }

    public class EntryRenderer : ViewRenderer<Entry, FormsEditText>
    {
        public EntryRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Entry> e)
        {
            base.OnElementChanged(e);
            if (Control == null)
            {
                SetNativeControl(new FormsEditText(Context));
            }
            // No text listener is attached, so typing in the control never reaches Element.Text,
            // which Xamarin.Forms' EntryRenderer updates.
            Control.Text = Element.Text ?? "";
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == Entry.TextProperty.PropertyName)
            {
                Control.Text = Element.Text ?? "";
            }
        }
    }

    public class ImageRenderer : ViewRenderer<Image, ImageView>
    {
        public ImageRenderer(Context context) : base(context)
        {
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Image> e)
        {
            base.OnElementChanged(e);
            if (Control == null)
            {
                SetNativeControl(new ImageView(Context));
            }
            UpdateSource();
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == Image.SourceProperty.PropertyName)
            {
                UpdateSource();
            }
        }

        /// <summary>
        /// Builds the bitmap from the source's string form, where Xamarin.Forms loads it through
        /// its image-source handlers.
        /// </summary>
        private void UpdateSource() => Control.SetImageBitmap(Element.Source == null ? null : new Bitmap(Element.Source.ToString(), 0, 0));
    }

    internal static class TextRenderers
    {
        /// <summary>
        /// Text, colour (black where the element sets none) and size, as Xamarin.Forms' text renderers set them.
        /// </summary>
        public static void Update(TextView view, string text, Color color, double fontSize)
        {
            view.Text = text ?? "";
            // Black replaces the default here, while Xamarin.Forms leaves the native view's theme
            // colour in place.
            view.SetTextColor(color.IsDefault ? global::Android.Graphics.Color.Black : color.ToAndroid());
            view.TextSize = (float)fontSize;
        }
    }
}
