/*
 * Runs driver setup as four slides in a sliding layout: an intro listing six drivers, a ranking
 * view, an overview of the chosen order and a thank-you slide. The constructor builds the slides
 * first and then loads the user's saved ranking, which pre-fills the ranking view. Finishing the
 * ranking stores it, binds it to the overview and advances. Submitting sends driver and subdriver
 * keys to the API and advances again. Tapping a driver sends a DriverPopup message, and API
 * failures are sent as DisplayException messages rather than thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obdedor.Constants;
using Obdedor.Models;
using Obdedor.Resources;
using Obdedor.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obdedor.Pages.DriverSetup
{
    public partial class DriverSetupPage: ObdedorPage
    {
        private readonly bool _onboarding;
        private List<Driver> _driverRanking;
        private RankDriversView _driverRankSlide;
        private View _overviewSlide;

        public DriverSetupPage(bool onboarding = false)
        {
            InitializeComponent();
            _onboarding = onboarding;
            // InitSlides must run first, because InitAsync calls Init on the ranking slide that
            // InitSlides creates.
            InitSlides();
            InitAsync();
        }

        public override string BarColor => "DarkBlue";

        private void InitSlides()
        {
            View introSlide = (View)IntroSlideTemplate.CreateContent();
            // Exposes the six drivers plus a command that raises DriverPopup for whichever driver
            // it is given.
            introSlide.BindingContext = new {
                ChallengeDriver = Drivers.ChallengeDriver,
                GrowthDriver = Drivers.GrowthDriver,
                EnergyDriver = Drivers.EnergyDriver,
                SpaceDriver = Drivers.SpaceDriver,
                SupportDriver = Drivers.SupportDriver,
                ResultDriver = Drivers.ResultDriver,
                DriverCommand = new Command<Driver>(d =>
                {
                    MessagingCenter.Send<object,Driver>(this, "DriverPopup", d);
                })
            };
            SlidingLayout.Slides.Add(introSlide);

            _driverRankSlide = new RankDriversView();
            _driverRankSlide.OnCompleted(OnDriverRankCompleted);
            _driverRankSlide.OnPrevious(OnDriverRankPrevious);
            SlidingLayout.Slides.Add(_driverRankSlide);

            _overviewSlide = (View)OverviewSlideTemplate.CreateContent();
            ListView listView = _overviewSlide.FindByName<ListView>("MyListView");
            // Clearing the selection at once keeps no row highlighted after a tap; the popup comes
            // from ItemTapped below.
            listView.ItemSelected += (sender, e) =>
            {
                ((ListView)sender).SelectedItem = null;
            };
            // Handle driver item tap to show dialog
            listView.ItemTapped += (sender, e) => {
                if (e.Item is Driver driver) {
                    MessagingCenter.Send<object, Driver>(this, "DriverPopup", driver);
                }
            };
            SlidingLayout.Slides.Add(_overviewSlide);

            View thankYouSlide = (View)ThankYouSlideTemplate.CreateContent();
            thankYouSlide.BindingContext = new
            {
            };
            SlidingLayout.Slides.Add(thankYouSlide);
        }

        /// <summary>
        /// This method is async void, so errors cannot reach the caller. A failed GetUser is
        /// reported by message and returns before Init, which leaves the ranking view with no
        /// items.
        /// </summary>
        private async void InitAsync()
        {
            User user;
            try
            {
                user = await App.Api.GetUser();
            }
            catch (Exception e)
            {
                MessagingCenter.Send((object)this, "DisplayException", e);
                return;
            }

            List<Driver> selection = new List<Driver>();
            if (user.driver_ranking != null) {
                foreach (var userDriver in user.driver_ranking) {
                    // Saved entries are matched to Drivers.List by Key in saved order, and keys
                    // with no match are skipped.
                    Driver driver = Drivers.List.Find(e => e.Key == userDriver.driver);
                    if (driver != null) selection.Add(driver);
                }
            }

            // The selection passed here is never null, so an empty saved ranking starts with
            // nothing ranked rather than with every driver pre-ranked.
            _driverRankSlide.Init(Drivers.List, selection);
        }

        /// <summary>
        /// The overview is bound to a copy of the ranking list, so it shows the order as it stood
        /// at completion until the ranking completes again.
        /// </summary>
        private void OnDriverRankCompleted(RankDriversView sender, List<Driver> ranking)
        {
            _driverRanking = ranking;
            _overviewSlide.BindingContext = _driverRanking.ToList();
            OnNextClicked(null, null);
        }

        private void OnDriverRankPrevious()
        {
            OnPrevClicked(null, null);
        }

        private void OnNextClicked(object sender, EventArgs e)
        {
            SlidingLayout.CurrentSlide++;
        }

        private void OnPrevClicked(object sender, EventArgs e)
        {
            SlidingLayout.CurrentSlide--;
        }

        private async void OnSubmitClicked(object sender, EventArgs e)
        {
            // Each ranked driver becomes its Key plus the keys of its Subdrivers, in rank order.
            // _driverRanking is only set by OnDriverRankCompleted.
            List<User.DriverRanking> ranking = _driverRanking.Select(d => new User.DriverRanking{driver = d.Key, subdrivers = d.Subdrivers.Select(s => s.Key).ToList()}).ToList();
            try
            {
                await App.Api.PatchDriverPrefs(ranking);
            }
            catch (Exception exception)
            {
                MessagingCenter.Send((object)this, "DisplayException", exception);
                return;
            }
            // The page advances only after a successful patch, from the overview to the thank-you
            // slide.
            OnNextClicked(null, null);
        }

        private void OnReturnClicked(object sender, EventArgs e)
        {
            // The page opened for onboarding asks for a main-page change; otherwise it asks to
            // navigate back.
            MessagingCenter.Send((object)this, _onboarding ? "MainPageChange" : "NavigatePrevious");
        }
    }
}
