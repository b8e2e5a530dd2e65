using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Handset;
using Obdedor.Api;
using Obdedor.Constants;
using Obdedor.Helpers;
using Obdedor.Models;
using Xunit;

namespace Obdedor.Tests
{
    /// <summary>
    /// Evaluating a day on the phone. The tests work in last month, where every work day is open
    /// until a test fills it in.
    /// </summary>
    [Collection(ServerFixture.Collection)]
    public class EvalTests : PhoneTests
    {
        private readonly ObdedorApi _api = new ObdedorApi();

        public EvalTests(ServerFixture server) : base(server)
        {
            // The fill-in reminder would cover the home page in the afternoon.
            Settings.ShownFillInReminder = DateTime.Now;
            Shown("log in", LogIn());
            Do("tap <");
        }

        [Fact]
        public async Task FilledInDayIsSent()
        {
            Assert.Contains("CountLabel \"1 / 10\"", Do("tap !"));
            // The top of the hitbox is the top of the scale.
            Do("touch Hitbox 0");
            var driver = DriverOn(Do("tap NEXT"));
            Do("tap " + driver.Subdrivers[0].Name);
            Do("tap 5");
            Do("tap " + driver.Subdrivers[2].Name);
            Do("tap 2");
            for (var i = 0; i < 6; i++)
                Do("tap NEXT");
            Assert.Contains("\"10/140\"", Do("type NotesEditor A long day"));
            Do("tap NEXT");
            Assert.Contains("CountLabel \"10 / 10\"", Do("tap SEND"));
            Assert.Contains("EvalGraphButton \"10\"", Do("tap DONE"));

            var day = (await LastMonth()).Single(e => e.notes == "A long day");
            Assert.Equal(10, day.rating);
            var data = day.data.drivers.Single(d => d.elaboration);
            Assert.Equal(driver.Key, data.driver);
            // The driver's rating is the mean of the rated subdrivers, 1 and -0.5.
            Assert.Equal(0.25, data.rating);
            Assert.Equal(new[] { (1.0, true), (0.0, false), (-0.5, true) },
                driver.Subdrivers.Select(s => data.subdrivers.Single(d => d.subdriver == s.Key)).Select(d => (d.rating, d.enabled)));
            Assert.Equal(5, day.data.drivers.Count(d => d.subdrivers == null));
        }

        [Fact]
        public async Task NoWorkSendsReasonUnrated()
        {
            Do("tap !");
            Do("tap DID NOT WORK");
            Do("pick Picker 1");
            Do("tap SEND");

            var day = (await LastMonth()).Single(e => e.activity == "sick");
            Assert.Equal(0, day.rating);
            Assert.All(day.data.drivers, d => Assert.True(!d.elaboration && d.rating == 0 && d.subdrivers == null));
        }

        [Fact]
        public async Task CompletedDayShowsSummary()
        {
            await CompleteDay(7.5);
            var summary = Do("tap " + 7.5);

            Assert.StartsWith("page SummaryPage", summary);
            Assert.Contains("Label \"7.5\"", summary);
            Assert.Contains("HasDriversLabel", summary);
            Assert.Contains("RadarChart RadarChart painted", summary);
        }

        [Fact]
        public async Task ResetClearsDay()
        {
            var id = await CompleteDay(8.5);
            Do("tap " + 8.5);
            Do("tap RESET");

            Assert.StartsWith("page HomePage", Do("tap YES"));
            Assert.Null((await LastMonth()).Single(e => e.id == id).completed_at);
        }

        [Fact]
        public void SliderFromTenToHalfwayRatesFive()
        {
            Do("tap !");
            Do("touch Hitbox 0");
            // Halfway down the scale; the labels up to the rating are lit.
            var screen = Do("touch Hitbox 215");
            string Shade(int label) => Regex.Match(screen, "text \"" + label + "\" \\S+ \\d+ (#\\w+)").Groups[1].Value;

            Assert.Equal(Shade(1), Shade(5));
            Assert.NotEqual(Shade(5), Shade(6));
        }

        [Fact]
        public void NextFirstClosesOpenPicker()
        {
            Do("tap !");
            var driver = DriverOn(Do("tap NEXT"));
            Assert.Contains("Button \"5\"", Do("tap " + driver.Subdrivers[0].Name));

            var closed = Do("tap NEXT");
            Assert.DoesNotContain("Button \"5\"", closed);
            Assert.Contains("CountLabel \"2 / 10\"", closed);
            Assert.Contains("CountLabel \"3 / 10\"", Do("tap NEXT"));
        }

        /// <summary>
        /// Carries out the command and closes the tooltips it brings up; fails on a name the screen
        /// does not show and on a crash.
        /// </summary>
        private string Do(string command) => Shown(command, _phone.Do(command));

        /// <summary>
        /// The screen after the command, past the tooltips it brought up.
        /// </summary>
        private string Shown(string command, string screen)
        {
            while (screen.StartsWith("popup TooltipCollectionPage"))
                screen = _phone.Do("tap TooltipContainer");
            Assert.False(screen.StartsWith("nothing") || screen.StartsWith("crash"), command + "\n" + screen);
            return screen;
        }

        private static Driver DriverOn(string screen) =>
            Drivers.List.Single(d => screen.Contains("WideKerningLabel \"" + d.Name + "\""));

        private async Task<List<Evaluation>> LastMonth()
        {
            var start = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1);
            return await _api.GetEvaluations(start, start.AddMonths(1));
        }

        /// <summary>
        /// Fills in the first open day of last month on the server, Growth rated, and shows last
        /// month again.
        /// </summary>
        private async Task<int> CompleteDay(double rating)
        {
            var day = (await LastMonth()).First(e => e.id > 0 && e.completed_at == null);
            day.rating = rating;
            day.activity = "work";
            day.data = new EvaluationData
            {
                drivers = Drivers.List.Select(d => new EvaluationData.DriverData
                {
                    driver = d.Key,
                    elaboration = d == Drivers.GrowthDriver,
                    rating = d == Drivers.GrowthDriver ? 0.5 : 0
                }).ToList()
            };
            await _api.PutEvaluation(day);
            Do("tap >");
            Do("tap <");
            return day.id;
        }
    }
}
