/*
 * Holds the bindable settings of a two-choice toggle: the texts for the on and off choices, a font
 * size, the state and two colours. The shared class only stores these values and draws nothing.
 * IsToggled is the only property that binds two-way by default, so it is the one value that flows
 * back to a bound view model. The others flow one way, from the source to the view.
 */
using Xamarin.Forms;

namespace Obdedor.Views
{
    /// <summary>
    /// Two side-by-side choices, on and off; the Android renderer draws them and sets IsToggled.
    /// </summary>
    public class RectangularToggle : View
    {
        /// <summary>
        /// Both texts default to empty strings rather than null.
        /// </summary>
        public static readonly BindableProperty OnTextProperty =
            BindableProperty.Create(nameof(OnText), typeof(string), typeof(RectangularToggle), "");

        public static readonly BindableProperty OffTextProperty =
            BindableProperty.Create(nameof(OffText), typeof(string), typeof(RectangularToggle), "");

        /// <summary>
        /// The 14d default matters: a bindable property's default must match its double type, or
        /// Create throws.
        /// </summary>
        public static readonly BindableProperty FontSizeProperty =
            BindableProperty.Create(nameof(FontSize), typeof(double), typeof(RectangularToggle), 14d);

        // Two-way, so a tap on the native buttons reaches the view model.
        public static readonly BindableProperty IsToggledProperty =
            BindableProperty.Create(nameof(IsToggled), typeof(bool), typeof(RectangularToggle), false, BindingMode.TwoWay);

        /// <summary>
        /// PrimaryColor defaults to black and SecondaryColor to white; how each colour is used is
        /// left to the renderer.
        /// </summary>
        public static readonly BindableProperty PrimaryColorProperty =
            BindableProperty.Create(nameof(PrimaryColor), typeof(Color), typeof(RectangularToggle), Color.Black);

        public static readonly BindableProperty SecondaryColorProperty =
            BindableProperty.Create(nameof(SecondaryColor), typeof(Color), typeof(RectangularToggle), Color.White);

        public string OnText
        {
            get => (string)GetValue(OnTextProperty);
            set => SetValue(OnTextProperty, value);
        }

        public string OffText
        {
            get => (string)GetValue(OffTextProperty);
            set => SetValue(OffTextProperty, value);
        }

        public double FontSize
        {
            get => (double)GetValue(FontSizeProperty);
            set => SetValue(FontSizeProperty, value);
        }

        public bool IsToggled
        {
            get => (bool)GetValue(IsToggledProperty);
            set => SetValue(IsToggledProperty, value);
        }

        public Color PrimaryColor
        {
            get => (Color)GetValue(PrimaryColorProperty);
            set => SetValue(PrimaryColorProperty, value);
        }

        public Color SecondaryColor
        {
            get => (Color)GetValue(SecondaryColorProperty);
            set => SetValue(SecondaryColorProperty, value);
        }
    }
}
