/*
 * Drives the ObdedorApi client against the running server of ServerFixture and checks both the
 * returned data and what the server did, read from its printed output through WaitForOutput. The
 * session and login fields live in the static Settings rather than in a client: a fresh ObdedorApi
 * after LogIn is signed in, and clearing Settings.SessionToken signs every client out. So most
 * tests call LogIn first, and the tests that rate days use past months, then read results back
 * through GetEvaluations and GetDriverSummary.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Obdedor.Api;
using Obdedor.Helpers;
using Obdedor.Models;
using Xamarin.Forms;
using Xunit;

namespace Obdedor.Tests
{
    /// <summary>
    /// Tests in one xUnit collection run one after another, so two tests never change the shared
    /// Settings session at the same time.
    /// </summary>
    [Collection(ServerFixture.Collection)]
    public class ApiTests : IClassFixture<ServerFixture>
    {
        private readonly ServerFixture _server;
        private readonly ObdedorApi _api = new ObdedorApi();

        public ApiTests(ServerFixture server)
        {
            _server = server;
        }

        /// <summary>
        /// Signs in as the first seed user of the test organisation unless other credentials are
        /// given.
        /// </summary>
        private Task LogIn(string email = "anna@acme.test", string password = "anna-pass") =>
            _api.LogInAsync("acme", email, password);

        private static EvaluationData Data(bool elaborated, double rating) => new EvaluationData
        {
            drivers = new List<EvaluationData.DriverData>
            {
                new EvaluationData.DriverData { driver = "growth", elaboration = elaborated, rating = rating }
            }
        };

        [Fact]
        public async Task LogInKeepsSessionAndLoginFields()
        {
            // Cleared first, so the assertion shows that this login wrote the organisation and not
            // an earlier test.
            Settings.Organization = null;
            await LogIn();

            Assert.Equal("acme", Settings.Organization);
            Assert.Equal("anna@acme.test", Settings.UserName);
            Assert.Equal("Anna", (await _api.GetUser()).first_name);
        }

        [Fact]
        public async Task WrongPasswordGivesServerMessage()
        {
            // The server's message comes through as the message of a plain Exception; ThrowsAsync
            // needs that exact type.
            var e = await Assert.ThrowsAsync<Exception>(() => LogIn(password: "wrong"));
            Assert.Equal("Wrong organisation, e-mail address or password.", e.Message);
        }

        [Fact]
        public async Task CallWithoutSessionIsRefused()
        {
            // This signs out the shared session; the other tests log in again before calling the
            // server.
            Settings.SessionToken = null;
            var e = await Assert.ThrowsAsync<Exception>(() => _api.GetUser());
            Assert.Equal("Not signed in.", e.Message);
        }

        [Fact]
        public async Task ResetPasswordMailsAndAnnounces()
        {
            var announced = false;
            // Unsubscribed right after the call, so a reset in a later test does not set this
            // test's flag.
            MessagingCenter.Subscribe<ObdedorApi>(this, "PwReset", s => announced = true);
            // Sent as typed, untrimmed and in any case.
            await _api.ResetPasswordAsync(" Acme", "bram@acme.test");
            MessagingCenter.Unsubscribe<ObdedorApi>(this, "PwReset");

            Assert.True(announced);
            // WaitForOutput returns the server's printed mail, whose greeting names the user the
            // reset was for.
            Assert.Contains("Hello Bram", _server.WaitForOutput("Mail to bram@acme.test"));
        }

        [Fact]
        public async Task ResetPasswordOfUnknownUserFails()
        {
            var e = await Assert.ThrowsAsync<Exception>(() => _api.ResetPasswordAsync("acme", "nobody@acme.test"));
            Assert.Equal("No user with this e-mail address in this organisation.", e.Message);
        }

        [Fact]
        public async Task EvaluationsCoverTheMonth()
        {
            await LogIn();
            // From the first of this month to the first of the next gives one evaluation per day,
            // e.g. 31 for a 31-day month.
            var start = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            var evaluations = await _api.GetEvaluations(start, start.AddMonths(1));
            var workDays = (await _api.GetUser()).work_days;

            Assert.Equal(DateTime.DaysInMonth(start.Year, start.Month), evaluations.Count);
            foreach (var e in evaluations)
            {
                // DayOfWeek counts from Sunday as 0 while work_days starts on Monday: Monday 1
                // maps to (1+6)%7 = 0 and Sunday 0 maps to 6.
                var workDay = workDays[((int)e.date.DayOfWeek + 6) % 7];
                Assert.Equal(workDay, e.is_work_day);
                // Only work days up to today have a stored evaluation with an id above zero;
                // future and non-work days come back without one.
                Assert.Equal(workDay && e.date <= DateTime.Today, e.id > 0);
            }
        }

        [Fact]
        public async Task PutEvaluationsMakeTheSummary()
        {
            await LogIn();
            // Last month is wholly past, so each of its work days has an id.
            var start = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1);
            var days = (await _api.GetEvaluations(start, start.AddMonths(1))).Where(e => e.id > 0).ToList();
            // Day one is rated 8 with growth elaborated at 0.6; day two is sick with growth not
            // elaborated.
            days[0].rating = 8;
            days[0].activity = "work";
            days[0].data = Data(true, 0.6);
            days[1].activity = "sick";
            days[1].data = Data(false, 0);
            await _api.PutEvaluation(days[0]);
            await _api.PutEvaluation(days[1]);

            // Read back from the server, so completed_at and rating show what was stored, not the
            // local copy.
            var stored = (await _api.GetEvaluations(start, start.AddMonths(1))).Find(e => e.id == days[0].id);
            Assert.NotNull(stored.completed_at);
            Assert.Equal(8, stored.rating);
            // Growth is second in Drivers order, elaborated in one of the two completed days.
            var growth = (await _api.GetDriverSummary(start, start.AddMonths(1))).drivers[1];
            // 0.6 is the one elaborated day's rating, compared to three decimals as a float;
            // frequency 0.5 is one elaborated day out of two completed.
            Assert.Equal(0.6f, growth.rating, 3);
            Assert.Equal(0.5f, growth.frequency);
        }

        [Fact]
        public async Task PutWithoutDataReopensEvaluation()
        {
            await LogIn();
            // Two months back, a month the other tests in this class do not rate, so the zero
            // frequency below comes from this test alone.
            var start = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-2);
            var day = (await _api.GetEvaluations(start, start.AddMonths(1))).First(e => e.id > 0);
            day.activity = "work";
            day.data = Data(true, 0.4);
            await _api.PutEvaluation(day);
            // Putting the day again with no data reopens it: completed_at goes back to null and
            // growth (drivers[1]) no longer counts it.
            day.data = null;
            await _api.PutEvaluation(day);

            Assert.Null((await _api.GetEvaluations(start, start.AddMonths(1))).Find(e => e.id == day.id).completed_at);
            Assert.Equal(0, (await _api.GetDriverSummary(start, start.AddMonths(1))).drivers[1].frequency);
        }

        [Fact]
        public async Task PatchDriverPrefsStoresRanking()
        {
            await LogIn();
            await _api.PatchDriverPrefs(new List<User.DriverRanking>
            {
                new User.DriverRanking { driver = "space", subdrivers = new List<string> { "time", "tools", "workplace" } }
            });

            // Single requires the stored ranking to hold just the one entry sent.
            var ranking = (await _api.GetUser()).driver_ranking.Single();
            Assert.Equal("space", ranking.driver);
            Assert.Equal(new[] { "time", "tools", "workplace" }, ranking.subdrivers);
        }

        [Fact]
        public async Task UploadedPictureIsServedAtPictureUrl()
        {
            await LogIn();
            var bytes = new byte[] { 137, 80, 78, 71, 1, 2, 3 };
            var user = await _api.UploadPicture(new MemoryStream(bytes), "me.png");

            Assert.Equal(user.picture_url, (await _api.GetUser()).picture_url);
            // A separate HttpClient without the session fetches the URL, and the body must equal
            // the uploaded bytes exactly.
            using (var client = new HttpClient())
                Assert.Equal(bytes, await client.GetByteArrayAsync(user.picture_url));
        }

        [Fact]
        public async Task PutUserKeepsNotificationSettings()
        {
            // The second seed user is changed here, leaving the first user's work days, which
            // EvaluationsCoverTheMonth relies on, as they were.
            await LogIn("bram@acme.test", "bram-pass");
            var user = await _api.GetUser();
            user.work_days = new List<bool> { false, true, true, true, true, true, false };
            // Reminder times go out as HH:mm strings and come back parsed: null stays null and
            // 08:30 becomes 8 h 30 min.
            user.reminder_times = new List<string> { null, "08:30" };
            user.out_of_office_until = new DateTime(2030, 1, 7);
            user.general_notifications = true;
            await _api.PutUser(user);

            var saved = await _api.GetUser();
            Assert.Equal(user.work_days, saved.work_days);
            Assert.Equal(new TimeSpan?[] { null, new TimeSpan(8, 30, 0) }, saved.reminder_times_parsed);
            Assert.Equal(new DateTime(2030, 1, 7), saved.out_of_office_until);
            Assert.True(saved.general_notifications);
        }

        [Fact]
        public async Task GcmTokenReachesServer()
        {
            await LogIn();
            await _api.SendGcmRegistrationToken("gcm-token-1");
            // The check is the server's line naming the user and the token, which WaitForOutput
            // waits for.
            _server.WaitForOutput("GCM token of anna@acme.test: gcm-token-1");
        }

        [Fact]
        public async Task NotificationArrivalIsAcknowledged()
        {
            // LogIn puts the session in Settings, where the fresh client below finds it.
            await LogIn();
            // The GCM service makes its own client when the app is not running.
            await new ObdedorApi().PostNotificationArrived(42);
            _server.WaitForOutput("Notification 42 arrived at anna@acme.test");
        }
    }
}
