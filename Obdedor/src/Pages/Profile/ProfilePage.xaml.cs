/*
 * Shows the user's profile and drivers and lets the user replace the profile picture from the
 * album or the camera. Each appearance reloads the user into the ProfileViewModel, initializes the
 * media plugin and shows the picture tooltip once. A chosen photo is uploaded, and the User
 * returned by the server replaces the bound one, which refreshes the picture. Failures while
 * picking, capturing or uploading are broadcast as DisplayException instead of being thrown.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Plugin.Media;
using Plugin.Media.Abstractions;

using Obdedor.Tooltips;

using Obdedor.Resources;
using Obdedor.Views;
using Obdedor.Models;

namespace Obdedor.Pages.Profile
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ProfilePage : ObdedorPage
    {
        public ProfilePage()
        {
            InitializeComponent();
            BindingContext = new ProfileViewModel();
        }

        public override string BarColor => "Green";

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            // The user is loaded before the media plugin initializes and the tooltip shows, so
            // both of those wait on the network call.
            await (BindingContext as ProfileViewModel).InitAsync();

            // Initialize CrossMedia, needs to be done in OnAppearing if Page is modal
            await CrossMedia.Current.Initialize();

            // Keyed by "ProfileFirstTime", so the tooltip shows on the first visit only.
            TooltipService.ShowOnce("ProfileFirstTime", new TooltipData()
            {
                Title = AppResources.ProfilePictureTooltip,
                Location = new Point(0.5, 0.6),
                Width = 0.5,
                ArrowType = ArrowType.Top
            });
        }

        private async void OnPictureTapped(object sender, EventArgs args)
        {
            // Give a choice from where to retrieve the picture
            var answer = await DisplayActionSheet("Import picture from?", "Cancel", null, "Album", "Camera");

            // The sheet returns the text of the tapped button, so Cancel or dismissing the sheet
            // matches neither branch and nothing happens.
            if (answer == "Album")
                await PickPicture();
            else if (answer == "Camera")
                await TakePicture();
        }

        private void OnReturnClicked(object sender, EventArgs args)
        {
            MessagingCenter.Send<object>(this, "NavigateHome");
        }


        private void OnDriverSetupClicked(object sender, EventArgs args)
        {
            MessagingCenter.Send<object, Page>(this, "NavigateTo", new DriverSetup.DriverSetupPage(false));
        }

        private async Task PickPicture()
        {
            try
            {
                var mediaFile = await CrossMedia.Current.PickPhotoAsync(new PickMediaOptions()
                {
                    PhotoSize = PhotoSize.Small
                });

                // A null result, as when the user cancels the picker, ends the method without an
                // upload.
                if (mediaFile == null)
                    return;

                var viewModel = (BindingContext as ProfileViewModel);
                // The stream stays open until the method ends, which covers the awaited upload,
                // and is disposed then.
                using var stream = mediaFile.GetStream();
                var user = await App.Api.UploadPicture(stream, System.IO.Path.GetFileName(mediaFile.Path));
                // Assigning User also raises Picture, so the new image shows without a reload.
                viewModel.User = user;
            }
            catch (Exception e)
            {
                MessagingCenter.Send<object, Exception>(this, "DisplayException", e);
            }

        }

        private async Task TakePicture()
        {
            try
            {
                var mediaFile = await CrossMedia.Current.TakePhotoAsync(new StoreCameraMediaOptions()
                {
                    PhotoSize = PhotoSize.Small
                });

                if (mediaFile == null)
                    return;

                var viewModel = (BindingContext as ProfileViewModel);
                using var stream = mediaFile.GetStream();
                var user = await App.Api.UploadPicture(stream, System.IO.Path.GetFileName(mediaFile.Path));
                viewModel.User = user;

            }
            catch (Exception e)
            {
                MessagingCenter.Send<object, Exception>(this, "DisplayException", e);
            }
        }
    }
}
