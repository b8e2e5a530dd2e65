using Xamarin.Forms;

namespace Obdedor.Views
{
    /// <summary>
    /// A card: the Android renderer casts a shadow of the given Elevation.
    /// </summary>
    public class ShadowedStackLayout : StackLayout
    {
        public static readonly BindableProperty ElevationProperty =
            BindableProperty.Create(nameof(Elevation), typeof(float), typeof(ShadowedStackLayout), 0f);

        public float Elevation
        {
            get => (float)GetValue(ElevationProperty);
            set => SetValue(ElevationProperty, value);
        }
    }
}
