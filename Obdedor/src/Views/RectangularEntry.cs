using Xamarin.Forms;

namespace Obdedor.Views
{
    /// <summary>
    /// A text field the Android renderer draws with an underline.
    /// </summary>
    public class RectangularEntry : Entry
    {
    }
}
