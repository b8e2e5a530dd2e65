/*
 * Supplies the intro slides' text, a privacy notice with a command that opens the full statement
 * in the browser, and the six driver definitions for display. Most texts come from localized
 * resources at construction. InitAsync then fetches the user and replaces the first slide's text
 * with a greeting built from their first name. If that fetch fails, the error is broadcast for
 * display and the first slide keeps the text set here.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;

using Xamarin.Forms;

using Obdedor.Constants;
using Obdedor.Models;
using Obdedor.Pages.Dialogs;
using Obdedor.Resources;

namespace Obdedor.Pages.OnBoarding
{
    class OnBoardingViewModel : ObdedorViewModel
    {
        public OnBoardingViewModel()
        {
            // Every property change, from any setter, triggers RefreshCanExecutes.
            PropertyChanged += (sender, args) => RefreshCanExecutes();

            // Accept is the label shown first; the page switches it to Next on the first button
            // tap.
            ButtonText = AppResources.AcceptCapitalized;
            PrivacyTitle = AppResources.YourPrivacyCapitalized;
            PrivacyText = AppResources.PrivacyStatementDescription;
            PrivacyLinkText = AppResources.ClickForFullPrivacyStatement;
            PrivacyCommand = new Command(() => Device.OpenUri(new Uri("http://support.example/support/solutions/articles/42000026757-privacy-statement-")));

            // Page1Text is overwritten by InitAsync once the user has loaded.
            Page1Title = "-";
            Page1Text = "...";
            Page2Title = "-";
            Page2Text = AppResources.SetupIntroDescription;
            Page3Title = AppResources.DriversCapitalized;
            Page3Text = AppResources.DriverIntroDescription;
            Page4Title = "-";
            Page4Text = AppResources.EvalIntroDescription;
        }

        private string _buttonText;
        private string _privacyTitle;
        private string _privacyLinkText;
        private string _privacyText;
        private string _page1Title;
        private string _page1Text;
        private string _page2Title;
        private string _page2Text;
        private string _page3Title;
        private string _page3Text;
        private string _page4Title;
        private string _page4Text;

        public string ButtonText
        {
            get => _buttonText;
            set => SetProperty(ref _buttonText, value);
        }

        public string PrivacyTitle
        {
            get => _privacyTitle;
            set => SetProperty(ref _privacyTitle, value);
        }

        public string PrivacyLinkText
        {
            get => _privacyLinkText;
            set => SetProperty(ref _privacyLinkText, value);
        }

        public string PrivacyText
        {
            get => _privacyText;
            set => SetProperty(ref _privacyText, value);
        }


        public string Page1Title
        {
            get => _page1Title;
            set => SetProperty(ref _page1Title, value);
        }

        public string Page1Text
        {
            get => _page1Text;
            set => SetProperty(ref _page1Text, value);
        }

        public string Page2Title
        {
            get => _page2Title;
            set => SetProperty(ref _page2Title, value);
        }

        public string Page2Text
        {
            get => _page2Text;
            set => SetProperty(ref _page2Text, value);
        }

        public string Page3Title
        {
            get => _page3Title;
            set => SetProperty(ref _page3Title, value);
        }

        public string Page3Text
        {
            get => _page3Text;
            set => SetProperty(ref _page3Text, value);
        }

        public string Page4Title
        {
            get => _page4Title;
            set => SetProperty(ref _page4Title, value);
        }

        public string Page4Text
        {
            get => _page4Text;
            set => SetProperty(ref _page4Text, value);
        }

        public ICommand PrivacyCommand { get; protected set; }

        /// <summary>
        /// These forward to the shared Drivers definitions so the XAML can bind to them by name on
        /// this model.
        /// </summary>
        public Driver Challenge => Drivers.ChallengeDriver;
        public Driver Growth => Drivers.GrowthDriver;
        public Driver Energy => Drivers.EnergyDriver;
        public Driver Space => Drivers.SpaceDriver;
        public Driver Support => Drivers.SupportDriver;
        public Driver Result => Drivers.ResultDriver;

        public async override Task InitAsync()
        {
            User user;

            try
            {
                user = await App.Api.GetUser();
            }
            catch (Exception e)
            {
                // Only the error is reported: there is no navigation, so the user stays on the
                // slides and Page1Text is left unchanged.
                MessagingCenter.Send<object, Exception>(this, "DisplayException", e);
                return;
            }

            // The first name fills placeholder {0} of the template; a null name is formatted as
            // empty text.
            Page1Text = string.Format(AppResources.PersonalizedIntroTemplate, user.first_name);
        }

        private void RefreshCanExecutes()
        {
        }
    }
}
