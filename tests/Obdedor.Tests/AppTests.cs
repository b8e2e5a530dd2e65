/*
 * Runs the app from its start on the Phone console: each Do command (tap by name or visible text,
 * type, enter, back) returns the screen as text headed by "page" or "popup" and the page's type,
 * which the tests match. Settings and the phone's data folder outlast a single step: pointing
 * Settings.ApiAddress at a /gone path makes the app's next load fail, and Restart reopens the
 * phone on the same folder to see what the app kept. Evaluations are written through a second
 * ObdedorApi sharing the app's session, and the chart's figures are read from the live page
 * object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Handset;
using Obdedor.Api;
using Obdedor.Helpers;
using Obdedor.Models;
using Obdedor.Views;
using Xamarin.Forms;
using Xunit;

namespace Obdedor.Tests
{
    /// <summary>
    /// The app from its start: login, password reset, register, the home with its month, tooltips,
    /// the load-error popup and logout, through the phone against the server stand-in.
    /// </summary>
    [Collection(ServerFixture.Collection)]
    public class AppTests : PhoneTests
    {
        public AppTests(ServerFixture server) : base(server)
        {
        }

        /// <summary>
        /// Closes what pops up (a first visit's tooltips, the reminder) and returns the page below.
        /// </summary>
        private string Closed(string screen)
        {
            // Each back closes the topmost popup, so this loops until a page is on top.
            while (screen.StartsWith("popup"))
            {
                screen = _phone.Do("back");
            }
            return screen;
        }

        private string Home() => Closed(LogIn());

        /// <summary>
        /// A new Phone on the same data folder acts as a relaunch: what the app saved there, such
        /// as the session, the login fields and the seen tooltips, is still there.
        /// </summary>
        private void Restart()
        {
            _phone.Dispose();
            _phone = new Phone(null, _data);
        }

        /// <summary>
        /// The home's load fails: the server answers nothing at the app's address when the home shows
        /// again (back from a driver's page).
        /// </summary>
        private string FailHomeLoad()
        {
            Home();
            // Opening Growth's page and going back makes the home load again, and that load uses
            // the broken address set in between.
            Closed(_phone.Do("tap Growth"));
            Settings.ApiAddress = _server.Url + "/gone";
            return _phone.Do("back");
        }

        [Fact]
        public void StartShowsLogin()
        {
            // With no saved session the app opens on the login page.
            Assert.StartsWith("page LoginPage", _phone.Screen());
        }

        [Fact]
        public void LoginWithSeedUserShowsHome()
        {
            Assert.StartsWith("page HomePage", Home());
        }

        [Fact]
        public void WrongPasswordShowsServersMessage()
        {
            var screen = LogIn(password: "wrong");

            Assert.StartsWith("popup SimpleSingleButtonPopupPage", screen);
            // The server's text is shown verbatim, in quotes.
            Assert.Contains("\"Wrong organisation, e-mail address or password.\"", screen);
            Assert.StartsWith("page LoginPage", _phone.Do("tap OK"));
        }

        [Fact]
        public void EmptyFieldsKeepLoginOff()
        {
            // LOG IN stays disabled until all three fields hold text, and enter on the password
            // while the e-mail is empty leaves the login page as it is.
            Assert.Contains("LoginButton \"LOG IN\" disabled", _phone.Do("type OrganizationEntry acme"));
            Assert.Contains("LoginButton \"LOG IN\" disabled", _phone.Do("type PasswordEntry anna-pass"));
            Assert.StartsWith("page LoginPage", _phone.Do("enter PasswordEntry"));
            Assert.DoesNotContain("LoginButton \"LOG IN\" disabled", _phone.Do("type EmailEntry anna@acme.test"));
        }

        [Fact]
        public void ResetShowsEmailSentAndServerMailsIt()
        {
            _phone.Do("tap Forgot your password?");
            _phone.Do("type PasswordOrganizationEntry acme");
            _phone.Do("type PasswordEmailEntry bram@acme.test");
            var screen = _phone.Do("tap PasswordResetButton");

            Assert.StartsWith("popup SimpleSingleButtonPopupPage", screen);
            Assert.Contains("\"E-mail sent\"", screen);
            Assert.Contains("Hello Bram", _server.WaitForOutput("Mail to bram@acme.test"));
        }

        [Fact]
        public void RegisterIsNotAvailable()
        {
            var screen = _phone.Do("tap No account yet?");

            Assert.StartsWith("popup SimpleSingleButtonPopupPage", screen);
            Assert.Contains("\"Not available\"", screen);
        }

        [Fact]
        public async Task HomeShowsMonthsEvaluationsAndDriverSummaryAndChangesMonth()
        {
            // Signing in first puts the session in Settings, which the ObdedorApi below then uses.
            Home();
            // Last month's first work day is rated, with growth elaborated.
            var api = new ObdedorApi();
            var start = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1);
            var first = (await api.GetEvaluations(start, start.AddMonths(1))).First(e => e.id > 0);
            first.rating = 7;
            first.activity = "work";
            first.data = new EvaluationData
            {
                drivers = new List<EvaluationData.DriverData> { new EvaluationData.DriverData { driver = "growth", elaboration = true, rating = 8 } }
            };
            await api.PutEvaluation(first);

            // < reloads the previous month, which now holds the day rated 7.
            var screen = _phone.Do("tap <");
            // The chart's figures are not in the screen text, so they are read from the home page
            // object, the root of the flyout's detail navigation.
            var chart = ((Page)((FlyoutPage)Application.Current.MainPage).Detail.Navigation.NavigationStack[0]).FindByName<RadarChart>("RadarChart");

            Assert.Contains("WideKerningLabel \"" + start.ToString("MMMM yyyy") + "\"", screen);
            Assert.Contains("EvalGraphButton \"7\"", screen);
            // Growth is second: average 8 from its one elaborated day, and frequency 1 as one
            // elaborated day out of one completed.
            Assert.Equal(new[] { 0f, 8f, 0f, 0f, 0f, 0f }, chart.Data.Select(d => d.AvgRating));
            Assert.Equal(new[] { 0f, 1f, 0f, 0f, 0f, 0f }, chart.Data.Select(d => d.Frequency));
            Assert.Contains("RadarChart RadarChart painted", Closed(_phone.Do("tap PictureImage")));

            screen = _phone.Do("tap >");
            Assert.Contains("WideKerningLabel \"" + start.AddMonths(1).ToString("MMMM yyyy") + "\"", screen);
            Assert.DoesNotContain("EvalGraphButton \"7\"", screen);
            // The same chart object is refilled, and for this month every frequency is 0.
            Assert.All(chart.Data, d => Assert.Equal(0, d.Frequency));

            // Offline, a month change shows why it failed and the app stays open.
            Settings.ApiAddress = _server.Url + "/gone";
            screen = _phone.Do("tap <");
            // A failed month change shows the single-button popup with the server's reason, while
            // the home's reload in FailHomeLoad shows ErrorPopupPage instead.
            Assert.StartsWith("popup SimpleSingleButtonPopupPage", screen);
            Assert.Contains("\"Not Found\"", screen);
        }

        [Fact]
        public void TooltipsShowOnce()
        {
            var screen = LogIn();
            // A first visit shows three tooltips in turn, each tap on TooltipContainer moving to
            // the next, and then the home.
            Assert.StartsWith("popup TooltipCollectionPage", screen);
            Assert.Contains("\"Your ratings of this month. Tap a day to see or fill it in.\"", screen);
            Assert.Contains("\"Open the menu for your profile, settings and help.\"", _phone.Do("tap TooltipContainer"));
            Assert.Contains("\"Set your reminders here.\"", _phone.Do("tap TooltipContainer"));
            Assert.StartsWith("page HomePage", _phone.Do("tap TooltipContainer"));

            // Still signed in, the restart goes straight to the home.
            Restart();
            Assert.DoesNotContain("Tap a day to see or fill it in.", _phone.Screen());
        }

        [Fact]
        public void LoadErrorOffersRetry()
        {
            var screen = FailHomeLoad();
            Assert.StartsWith("popup ErrorPopupPage", screen);
            Assert.Contains("\"Not Found\"", screen);
            Assert.Contains("RETRY", screen);
            Assert.Contains("LOG OUT", screen);

            // The address is restored before RETRY, so the retried load succeeds and the error
            // popup goes.
            Settings.ApiAddress = _server.Url;
            Assert.DoesNotContain("ErrorPopupPage", _phone.Do("tap RETRY"));
        }

        [Fact]
        public void LogoutShowsLoginAndRestartKeepsOrganisationAndEmail()
        {
            FailHomeLoad();
            Settings.ApiAddress = _server.Url;
            // LOG OUT on the error popup ends on the login page.
            Assert.StartsWith("page LoginPage", _phone.Do("tap LOG OUT"));

            Restart();
            // After a relaunch the organisation and e-mail are still filled in from the last
            // login.
            var screen = _phone.Screen();
            Assert.StartsWith("page LoginPage", screen);
            Assert.Contains("OrganizationEntry \"acme\"", screen);
            Assert.Contains("EmailEntry \"anna@acme.test\"", screen);
        }
    }
}
