using Obdedor.Helpers;
using Obdedor.Pages.Menu;
using Obdedor.Resources;
using Obdedor.Utils;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obdedor
{
	public partial class FaqPage : ContentPage
	{
		public FaqPage()
		{
			InitializeComponent();

			// The feedback button is only added when Settings.DravavexEnabled is true at
			// construction, so changing the setting later won't update this page.
			if (Settings.DravavexEnabled) {
				var tbi = new ToolbarItem(AppResources.FeedbackCapitalized, "",
					() => { DependencyService.Get<IPlatformMethods>().InvokeDravavex(); },
					ToolbarItemOrder.Default, 0);
				ToolbarItems.Add(tbi);
			}
		}
	}
}
