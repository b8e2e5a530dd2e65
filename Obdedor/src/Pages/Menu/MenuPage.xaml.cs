using System;

using Xamarin.Forms;

using Obdedor.Pages.NotificationSettings;
using Obdedor.Pages.Profile;

namespace Obdedor.Pages.Menu
{
    public partial class MenuPage : ContentPage
    {
        public MenuPage()
        {
            InitializeComponent();
        }

        private void OnHomeClicked(object sender, EventArgs args)
        {
            Navigate(null);
        }

        private void OnProfileClicked(object sender, EventArgs args)
        {
            Navigate(new ProfilePage());
        }

        private void OnNotificationSettingsClicked(object sender, EventArgs args)
        {
            Navigate(new NotificationSettingsPage());
        }

        private void OnFaqClicked(object sender, EventArgs args)
        {
            Navigate(new FaqPage());
        }

        private void OnLogoutClicked(object sender, EventArgs args)
        {
            MessagingCenter.Send<object>(this, "Logout");
        }

        /// <summary>
        /// Closes the menu and opens the page on top of the home, so Back from it returns home
        /// rather than to the page opened before.
        /// </summary>
        private void Navigate(Page page)
        {
            ((FlyoutPage)Parent).IsPresented = false;
            MessagingCenter.Send<object>(this, "NavigateHome");
            if (page != null)
                MessagingCenter.Send<object, Page>(this, "NavigateTo", page);
        }
    }
}
