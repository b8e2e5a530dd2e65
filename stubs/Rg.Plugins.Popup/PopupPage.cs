// Stand-in for Rg.Plugins.Popup's PopupPage: a page shown above the main page by PopupNavigation.
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Pages
{
    public class PopupPage : ContentPage
    {
        /// <summary>
        /// A tap beside the popup's content; true lets it close the popup.
        /// </summary>
        protected virtual bool OnBackgroundClicked()
        {
            return true;
        }
    }
}
