using Xamarin.Forms;

namespace Obdedor.Views
{
    /// <summary>
    /// A flat main-action button; the Android renderer places its text by TextAlignment.
    /// </summary>
    public class RectangularButton : Button
    {
        public static readonly BindableProperty TextAlignmentProperty =
            BindableProperty.Create(nameof(TextAlignment), typeof(TextAlignment), typeof(RectangularButton), TextAlignment.Center);

        public TextAlignment TextAlignment
        {
            get => (TextAlignment)GetValue(TextAlignmentProperty);
            set => SetValue(TextAlignmentProperty, value);
        }
    }
}
