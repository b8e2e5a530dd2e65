using System;
using Obdedor.Api;
using Obdedor.Constants;
using Obdedor.Helpers;
using Obdedor.Models;
using Obdedor.Pages;
using Obdedor.Pages.Dialogs;
using Obdedor.Pages.DriverSetup;
using Obdedor.Pages.Eval;
using Obdedor.Pages.Home;
using Obdedor.Pages.Loading;
using Obdedor.Pages.Login;
using Obdedor.Pages.OnBoarding;
using Obdedor.Resources;
using Obdedor.Tooltips;
using Obdedor.Utils;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Obdedor
{
    /// <summary>
    /// The start of the shared app: owns the API client and the resources, and carries out the
    /// messages that pages send.
    /// </summary>
    public partial class App : Application
    {
        public static ObdedorApi Api { get; private set; }

        /// <summary>
        /// The page stack of the home; pages are pushed onto it and popped from it.
        /// </summary>
        private NavigationPage _navigationPage;

        public App()
        {
            InitializeComponent();
            Api = new ObdedorApi();
            DependencyService.Get<IPlatformMethods>().SetWebContentsDebuggingEnabled(Setup.Debug);
            MainPage = new LoadingPage();

            MessagingCenter.Subscribe<object>(this, "MainPageChange", sender => ChangeMainPage());
            MessagingCenter.Subscribe<object, Page>(this, "NavigateTo", (sender, page) => _navigationPage.PushAsync(page));
            MessagingCenter.Subscribe<object>(this, "NavigateHome", sender => _navigationPage.PopToRootAsync());
            MessagingCenter.Subscribe<object>(this, "NavigatePrevious", sender => _navigationPage.PopAsync());
            MessagingCenter.Subscribe<object, Evaluation>(this, "NavigateToEval", (sender, eval) => _navigationPage.PushAsync(new EvalPage(eval)));
            MessagingCenter.Subscribe<object, Evaluation>(this, "NavigateToSummary", (sender, eval) => _navigationPage.PushAsync(new SummaryPage(eval)));
            MessagingCenter.Subscribe<object, PopupPage>(this, "ShowPopup", (sender, popup) => PopupNavigation.Instance.PushAsync(popup));
            // A main driver's popup is in its colour; a subdriver's is plain.
            MessagingCenter.Subscribe<object, Driver>(this, "DriverPopup", (sender, driver) =>
                PopupNavigation.Instance.PushAsync(Drivers.List.Contains(driver) ? (PopupPage)new ColorDriverInfoPopupPage(driver) : new DriverInfoPopupPage(driver)));
            MessagingCenter.Subscribe<object, Exception>(this, "DisplayException", (sender, exception) =>
                PopupNavigation.Instance.PushAsync(new SimpleSingleButtonPopupPage
                {
                    PopupTitle = AppResources.Warning,
                    PopupBody = exception.Message,
                    ActionText = AppResources.OKCapitalized
                }));
            MessagingCenter.Subscribe<object, Tuple<Evaluation, Action<bool>>>(this, "NotifyEval", (sender, reminder) =>
                PopupNavigation.Instance.PushAsync(new SimpleDoubleButtonPopupPage
                {
                    PopupTitle = reminder.Item1.date.ToString("D"),
                    // The reminder is for the latest open day, which need not be today.
                    PopupBody = reminder.Item1.date.Date == DateTime.Today
                        ? AppResources.EvalSliderDescriptionToday
                        : string.Format(AppResources.EvalSliderDescriptionOtherDayTemplate, reminder.Item1.date.ToString("dddd")),
                    LeftActionText = AppResources.NoCapitalized,
                    RightActionText = AppResources.YesCapitalized,
                    RightActionColor = (Color)Resources["Green"],
                    RightAction = () => reminder.Item2(true)
                }));
            MessagingCenter.Subscribe<object>(this, "Logout", sender =>
            {
                Settings.SessionToken = null;
                MainPage = new LoginPage();
            });
            MessagingCenter.Subscribe<object>(this, "BarColorChange", sender =>
            {
                var color = (Color)Resources[((ObdedorPage)sender).BarColor];
                if (_navigationPage != null) _navigationPage.BarBackgroundColor = color;
                DependencyService.Get<IPlatformMethods>().SetStatusbarColor(color);
            });

            ChangeMainPage();
        }

        protected override void OnStart() => DependencyService.Get<IPlatformMethods>().ResetBadge();

        protected override void OnResume() => DependencyService.Get<IPlatformMethods>().ResetBadge();

        /// <summary>
        /// Without a session the login; a user without a driver ranking goes through the
        /// onboarding and the driver setup first; everyone else gets the home.
        /// </summary>
        private async void ChangeMainPage()
        {
            if (string.IsNullOrEmpty(Settings.SessionToken))
            {
                MainPage = new LoginPage();
                return;
            }

            User user;
            try
            {
                user = await Api.GetUser();
            }
            catch (Exception)
            {
                // A session the server no longer knows asks for a new login.
                MainPage = new LoginPage();
                return;
            }

            if (user.driver_ranking == null)
            {
                MainPage = MainPage is OnBoardingPage ? (Page)new DriverSetupPage(true) : new OnBoardingPage();
                return;
            }

            _navigationPage = new NavigationPage(new HomePage());
            TooltipService.Initialize(_navigationPage.Navigation);
            MainPage = new FlyoutPage { Flyout = new Pages.Menu.MenuPage(), Detail = _navigationPage };
        }
    }
}
