/*
 * Shows the notification settings and saves them. The view model loads again each time the page
 * appears. Save first writes the feedback choice to the phone's settings, then sends the updated
 * user model to the server. On success the app returns home; on failure the page stays open and
 * the exception goes out as a DisplayException message.
 */
using System;

using Xamarin.Forms;

using Obdedor.Helpers;

namespace Obdedor.Pages.NotificationSettings
{
    public partial class NotificationSettingsPage : ObdedorPage
    {
        public NotificationSettingsPage()
        {
            InitializeComponent();
            BindingContext = new NotificationSettingsModel();
        }

        public override string BarColor => "Green";

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            await (BindingContext as NotificationSettingsModel).InitAsync();
        }

        private async void OnSaveClicked(object sender, EventArgs args)
        {
            var viewModel = BindingContext as NotificationSettingsModel;
            // The feedback choice lives on the phone; the rest belongs to the user on the server.
            Settings.DravavexEnabled = viewModel.FeedbackEnabled;
            try
            {
                await App.Api.PutUser(viewModel.GetUpdatedUserModel());
                MessagingCenter.Send<object>(this, "NavigateHome");
            }
            catch (Exception e)
            {
                MessagingCenter.Send<object, Exception>(this, "DisplayException", e);
            }
        }
    }
}
