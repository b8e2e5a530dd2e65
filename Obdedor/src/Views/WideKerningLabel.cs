using Xamarin.Forms;

namespace Obdedor.Views
{
    /// <summary>
    /// A heading label; the Android renderer widens its letter spacing and can underline it.
    /// </summary>
    public class WideKerningLabel : Label
    {
        public static readonly BindableProperty UnderlineTextProperty =
            BindableProperty.Create(nameof(UnderlineText), typeof(bool), typeof(WideKerningLabel), false);

        public bool UnderlineText
        {
            get => (bool)GetValue(UnderlineTextProperty);
            set => SetValue(UnderlineTextProperty, value);
        }
    }
}
