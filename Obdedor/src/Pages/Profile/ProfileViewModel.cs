/*
 * Holds the profile's User for binding, derives the picture source from it, and exposes the six
 * drivers plus a TapCommand that broadcasts the tapped driver as DriverPopup. InitAsync loads the
 * user; on failure it broadcasts the error and keeps the previous User.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;

using Xamarin.Forms;

using Obdedor.Models;
using Obdedor.Constants;

namespace Obdedor.Pages.Profile
{
    class ProfileViewModel : ObdedorViewModel
    {
        public ProfileViewModel()
        {
            TapCommand = new Command<Driver>(
                (d) => MessagingCenter.Send<object, Driver>(this, "DriverPopup", d));
        }

        private User _user;

        public User User
        {
            get => _user;
            set
            {
                SetProperty(ref _user, value);
                // Picture is computed from User, so it is raised here on every assignment,
                // including a null one.
                OnPropertyChanged("Picture");
            }
        }

        public string Picture
        {
            get
            {
                // Falls back to the name avatar when no user is loaded or the URL is blank, e.g.
                // "" or "  ".
                if (User != null && !string.IsNullOrWhiteSpace(User.picture_url))
                    return User.picture_url;
                else
                    return "avatar";
            }
        }

        public Driver Challenge => Drivers.ChallengeDriver;
        public Driver Growth => Drivers.GrowthDriver;
        public Driver Energy => Drivers.EnergyDriver;
        public Driver Space => Drivers.SpaceDriver;
        public Driver Support => Drivers.SupportDriver;
        public Driver Result => Drivers.ResultDriver;

        public ICommand TapCommand { get; protected set; }
        public ICommand PictureCommand { get; protected set; }

        public async override Task InitAsync()
        {
            try
            {
                User = await App.Api.GetUser();
            }
            catch (Exception e)
            {
                MessagingCenter.Send<object, Exception>(this, "DisplayException", e);
            }
        }

        private void RefreshCanExecutes()
        {
        }
    }
}
