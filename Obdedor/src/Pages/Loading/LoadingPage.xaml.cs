/*
 * Code-behind for a Xamarin.Forms content page whose layout is defined in XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obdedor.Pages.Loading
{
    public partial class LoadingPage : ContentPage
    {
        public LoadingPage()
        {
            // Builds the controls declared in the paired XAML file.
            InitializeComponent();
        }
    }
}
