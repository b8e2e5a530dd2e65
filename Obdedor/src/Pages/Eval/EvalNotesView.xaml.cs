using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obdedor.Pages.Eval
{
    /// <summary>
    /// The day's notes, up to 140 characters; bound to the EvalViewModel.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EvalNotesView : ContentView
    {
        public EvalNotesView()
        {
            InitializeComponent();
        }
    }
}
