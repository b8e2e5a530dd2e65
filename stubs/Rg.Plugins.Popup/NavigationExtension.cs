// Stand-in for Rg.Plugins.Popup's INavigation extensions: they go to the one popup stack.
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Extensions
{
    public static class NavigationExtension
    {
        public static Task PushPopupAsync(this INavigation navigation, PopupPage page)
        {
            return PopupNavigation.Instance.PushAsync(page);
        }

        public static Task PopPopupAsync(this INavigation navigation)
        {
            return PopupNavigation.Instance.PopAsync();
        }
    }
}
