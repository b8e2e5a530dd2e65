/*
 * Drives the driver screens on the Phone: the driver detail page, the profile's driver ranking and
 * its submit, the driver info popups, and the first login's onboarding into driver setup and home.
 * What a screen should show is written beforehand through an ObdedorApi that shares the app's
 * session, and what a screen sends is read back through it. PastTooltips gets past the tooltips a
 * page shows on first opening before the screen is matched.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Handset;
using Obdedor.Api;
using Obdedor.Constants;
using Obdedor.Models;
using Xunit;

namespace Obdedor.Tests
{
    [Collection(ServerFixture.Collection)]
    public class DriverTests : PhoneTests
    {
        // Signed in with the app's session, as a second client of the same user.
        private readonly ObdedorApi _api = new ObdedorApi();

        public DriverTests(ServerFixture server) : base(server)
        {
        }

        /// <summary>
        /// A page opens the first time with its tooltips, one after another.
        /// </summary>
        private string PastTooltips(string screen)
        {
            // Tooltips come one per tap, so this taps until the screen is no longer a tooltip
            // popup.
            while (screen.StartsWith("popup TooltipCollectionPage"))
                screen = _phone.Do("tap TooltipContainer");
            return screen;
        }

        /// <summary>
        /// The profile's driver setup, past its intro.
        /// </summary>
        private string OpenDriverSetup()
        {
            // MENU opens the menu, PROFILE the profile with its tooltips, DRIVERS the setup's
            // intro, and NEXT the ranking screen.
            _phone.Do("tap MENU");
            PastTooltips(_phone.Do("tap PROFILE"));
            _phone.Do("tap DRIVERS");
            return _phone.Do("tap NEXT");
        }

        /// <summary>
        /// Lists the ranked drivers in screen order: the tappable labels between the OrderedGrid
        /// and UnorderedGrid lines, each cut to its first quoted text, so a line Label "Space" ...
        /// tappable gives Space.
        /// </summary>
        private static string Ranked(string screen) =>
            string.Join(",", screen.Split('\n').SkipWhile(l => !l.Contains("Grid OrderedGrid")).Skip(1)
                .TakeWhile(l => !l.Contains("Grid UnorderedGrid")).Where(l => l.Contains("Label \"") && l.Contains("tappable")).Select(l => l.Split('"')[1]));

        [Fact]
        public void DetailPageShowsTheMonthFromTheServer()
        {
            PastTooltips(LogIn());
            // Last month's work days are all in the past, so the server has them to fill in.
            var start = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1);
            // The tests are synchronous, so the API calls block on Result and Wait.
            var days = _api.GetEvaluations(start, start.AddMonths(1)).Result.Where(e => e.id > 0).ToList();
            for (var i = 0; i < 2; i++)
            {
                days[i].activity = "work";
                // Both days rate growth 0.5; only the first one elaborates it.
                days[i].data = new EvaluationData { drivers = new List<EvaluationData.DriverData> { new EvaluationData.DriverData { driver = "growth", elaboration = i == 0, rating = 0.5 } } };
                _api.PutEvaluation(days[i]).Wait();
            }

            // < shows last month, whose two completed days Growth's page then reports.
            _phone.Do("tap <");
            var screen = PastTooltips(_phone.Do("tap Growth"));

            Assert.StartsWith("page DriverDetailPage \"GROWTH\"", screen);
            // One of the two completed days elaborated Growth.
            Assert.Contains("Label \"50 %\"", screen);
            // Only the part from the ChartLabels stack on is searched, where the elaborated day's
            // day of month must be labelled.
            Assert.Contains("Label \"" + days[0].date.Day + "\"", screen.Substring(screen.IndexOf("StackLayout ChartLabels")));
        }

        [Fact]
        public void RankingAllSixEnablesNextAndSubmitStoresIt()
        {
            PastTooltips(LogIn());
            OpenDriverSetup();
            // The saved ranking is taken back out, so nothing is ranked.
            foreach (var driver in Drivers.List)
                _phone.Do("tap " + driver.Name);
            // With five drivers ranked NEXT stays disabled; the sixth tap enables it.
            foreach (var name in new[] { "Result", "Support", "Space", "Energy", "Growth" })
                Assert.Contains("NextButton \"NEXT\" disabled", _phone.Do("tap " + name));

            Assert.DoesNotContain("NextButton \"NEXT\" disabled", _phone.Do("tap Challenge"));
            // NEXT opens the subdriver list and DONE sends the ranking.
            Assert.Contains("ListView MyListView", _phone.Do("tap NextButton"));
            _phone.Do("tap DONE");

            // The server holds the drivers' keys in the order they were tapped.
            Assert.Equal(new[] { "result", "support", "space", "energy", "growth", "challenge" },
                _api.GetUser().Result.driver_ranking.Select(r => r.driver));
            // Outside the onboarding its end returns to the profile.
            Assert.StartsWith("page ProfilePage", _phone.Do("tap OK"));
        }

        [Fact]
        public void SavedRankingIsPreselected()
        {
            PastTooltips(LogIn());
            // The ranking is saved through the second client before the setup opens, so the screen
            // must start from it.
            _api.PatchDriverPrefs(new[] { "space", "energy", "result", "challenge", "support", "growth" }
                .Select(k => new User.DriverRanking { driver = k, subdrivers = new List<string>() }).ToList()).Wait();

            var screen = OpenDriverSetup();

            Assert.Equal("Space,Energy,Result,Challenge,Support,Growth", Ranked(screen));
            Assert.DoesNotContain("NextButton \"NEXT\" disabled", screen);
        }

        [Fact]
        public void TappedDriverOpensItsPopupAndCloseRemovesIt()
        {
            PastTooltips(LogIn());

            // A main driver's popup is in its colour, with its subdrivers.
            var screen = _phone.Do("tap GrowthInfo");
            Assert.StartsWith("popup ColorDriverInfoPopupPage", screen);
            Assert.Contains("WideKerningLabel \"Growth\"", screen);
            Assert.Contains("Label \"Learning\"", screen);
            // OK closes the popup and returns to the page under it.
            Assert.StartsWith("page HomePage", _phone.Do("tap OK"));

            PastTooltips(_phone.Do("tap Growth"));
            // A subdriver on the detail page opens the plain DriverInfoPopupPage rather than the
            // coloured one.
            screen = _phone.Do("tap Learning");
            Assert.StartsWith("popup DriverInfoPopupPage", screen);
            Assert.Contains("WideKerningLabel \"Learning\"", screen);
            Assert.StartsWith("page DriverDetailPage", _phone.Do("tap OK"));
        }

        [Fact]
        public void FirstLoginGoesThroughOnboardingToDriverSetupAndHome()
        {
            // The second seed user's first login starts in the onboarding.
            Assert.StartsWith("page OnBoardingPage", PastTooltips(LogIn("bram@acme.test", "bram-pass")));
            // The privacy link opens the browser, which the phone reports as a browser line; back
            // returns to the onboarding.
            Assert.Contains("browser: http://support.example/", _phone.Do("tap Tap here for the full privacy statement."));
            _phone.Do("back");

            Assert.Contains("Label \"Welcome, Bram! Let us set up your app.\"", _phone.Do("tap ACCEPT"));
            // Three NEXT steps go past the welcome, and a fourth reaches the driver setup.
            for (var i = 0; i < 3; i++)
                _phone.Do("tap NEXT");
            Assert.StartsWith("page DriverSetupPage", _phone.Do("tap NEXT"));

            _phone.Do("tap NEXT");
            // Tapping each driver in list order ranks all six, which enables NextButton.
            foreach (var driver in Drivers.List)
                _phone.Do("tap " + driver.Name);
            _phone.Do("tap NextButton");
            _phone.Do("tap DONE");

            // Inside the onboarding the end leads to the home, not to the profile.
            Assert.StartsWith("page HomePage", PastTooltips(_phone.Do("tap OK")));
        }
    }
}
