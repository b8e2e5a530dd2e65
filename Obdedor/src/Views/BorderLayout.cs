/*
 * Container view that only carries border settings, a colour defaulting to black and a width
 * defaulting to 1; it draws nothing itself.
 */
using Xamarin.Forms;

namespace Obdedor.Views
{
    /// <summary>
    /// A box outlined in BorderColor; the Android renderer draws the border.
    /// </summary>
    public class BorderLayout : ContentView
    {
        public static readonly BindableProperty BorderColorProperty =
            BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(BorderLayout), Color.Black);

        /// <summary>
        /// The default is written 1f because a bindable property's default value must match its
        /// float type, or Create throws.
        /// </summary>
        public static readonly BindableProperty BorderWidthProperty =
            BindableProperty.Create(nameof(BorderWidth), typeof(float), typeof(BorderLayout), 1f);

        public Color BorderColor
        {
            get => (Color)GetValue(BorderColorProperty);
            set => SetValue(BorderColorProperty, value);
        }

        /// <summary>
        /// In dp.
        /// </summary>
        public float BorderWidth
        {
            get => (float)GetValue(BorderWidthProperty);
            set => SetValue(BorderWidthProperty, value);
        }
    }
}
