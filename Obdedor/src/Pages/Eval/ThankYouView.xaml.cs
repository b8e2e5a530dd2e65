/*
 * Code-behind for a Xamarin.Forms content view whose layout comes from XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obdedor.Pages.Eval
{
	public partial class ThankYouView : ContentView
	{
		public ThankYouView()
		{
			// Loads the XAML layout; named child elements are null before this call.
			this.InitializeComponent();
		}
	}
}
