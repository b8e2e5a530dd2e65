using Xamarin.Forms;

namespace Obdedor.Views
{
    /// <summary>
    /// A pill: the Android renderer rounds the background's ends along the stretch direction.
    /// </summary>
    public class StadiumLayout : ContentView
    {
        public enum StretchDirections
        {
            Horizontal,
            Vertical
        }

        public static readonly BindableProperty StretchDirectionProperty =
            BindableProperty.Create(nameof(StretchDirection), typeof(StretchDirections), typeof(StadiumLayout),
                StretchDirections.Horizontal);

        public StretchDirections StretchDirection
        {
            get => (StretchDirections)GetValue(StretchDirectionProperty);
            set => SetValue(StretchDirectionProperty, value);
        }
    }
}
