/*
 * Drives the signed-in app's menu and the pages it opens: profile, notification settings, FAQ,
 * home and log out. Every command's screen passes through Closed, which presses back on each popup
 * except SimpleSingleButtonPopupPage until none is left, so later taps reach the page. Open taps
 * MENU and then the item, and Next reads the line that follows an element once the Android drawing
 * lines are dropped. The tests check the screens, the server-side round trip of settings and the
 * uploaded profile picture.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using Handset;
using Xunit;

namespace Obdedor.Tests
{
    [Collection(ServerFixture.Collection)]
    public class MenuTests : PhoneTests
    {
        public MenuTests(ServerFixture server) : base(server)
        {
            // The folder is made up front because the picture tests write their photo files into
            // it.
            Directory.CreateDirectory(_data);
            Closed(LogIn());
        }

        private string Do(string command) => Closed(_phone.Do(command));

        /// <summary>
        /// The screen with the tooltips and reminders that popped up closed.
        /// </summary>
        private string Closed(string screen)
        {
            // Multiline lets ^ match a popup on any line, and the lookahead leaves single-button
            // popups open for the tests to handle.
            while (Regex.IsMatch(screen, "^popup (?!SimpleSingleButtonPopupPage)", RegexOptions.Multiline))
                screen = _phone.Do("back");
            return screen;
        }

        private string Open(string menuItem)
        {
            Do("tap MENU");
            return Do("tap " + menuItem);
        }

        /// <summary>
        /// The line shown after the element's line (its own Android drawing left out).
        /// </summary>
        private static string Next(string screen, string element)
        {
            var lines = screen.Split('\n').Select(l => l.Trim()).Where(l => !l.StartsWith("android:")).ToList();
            // The element must equal a whole trimmed line; if it is absent, IndexOf gives -1 and
            // the first line comes back.
            return lines[lines.IndexOf(element) + 1];
        }

        /// <summary>
        /// What the profile picture's Android view drew: the avatar file, else the picture's address.
        /// </summary>
        private static string Picture(string screen) => Regex.Match(screen, @"bitmap (File|Uri): (\S+)").Groups[2].Value;

        [Fact]
        public void MenuOpensEachPage()
        {
            Assert.StartsWith("page ProfilePage", Open("PROFILE"));
            Do("back");
            Assert.StartsWith("page NotificationSettingsPage", Open("NOTIFICATION SETTINGS"));
            Do("back");
            Assert.StartsWith("page FaqPage", Open("FAQ"));
            Do("back");
            Assert.StartsWith("page HomePage", Open("HOME"));
            Assert.StartsWith("page LoginPage", Open("LOG OUT"));
        }

        [Theory]
        [InlineData("Album")]
        [InlineData("Camera")]
        public async System.Threading.Tasks.Task NewPictureReachesServerAndShows(string source)
        {
            var photo = Path.Combine(_data, source + ".png");
            File.WriteAllBytes(photo, new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 });
            Open("PROFILE");
            // The photo command gives the phone a file to return from the next pick; answering the
            // source then picks from the album or the camera.
            Do("photo " + photo);
            Do("tap PictureImage");

            var url = Picture(Do("answer " + source));
            // The drawn address ending in the file name shows the page now loads the picture from
            // the server rather than the local file.
            Assert.EndsWith("/" + source + ".png", url);
            using (var client = new HttpClient())
                Assert.Equal(File.ReadAllBytes(photo), await client.GetByteArrayAsync(url));
        }

        [Fact]
        public void CancelledPickChangesNothing()
        {
            var before = Open("PROFILE");
            Do("tap PictureImage");

            // With no photo given to the phone, the pick returns nothing, so the drawn picture
            // must stay the same.
            Assert.Equal(Picture(before), Picture(Do("answer Album")));
        }

        [Fact]
        public void SettingsComeFromServerAndSaveBack()
        {
            var until = DateTime.Today.AddDays(30);
            var screen = Open("NOTIFICATION SETTINGS");
            // Next skips drawing lines, so the label read is the text shown under the Friday
            // button.
            Assert.Equal("Label \"Worked\"", Next(screen, "Button \"Friday\""));
            Assert.Equal("Image AlarmIcon Alarm_icon tappable", Next(screen, "TimePicker \"17:00\""));

            // Friday is switched from worked to a day off, its reminder moves from 17:00 to 18:30,
            // and reminders are postponed 30 days ahead.
            Do("tap Friday");
            Do("tap 17:00");
            Do("answer 18:30");
            Do("tap POSTPONE");
            Do("tap PostponeDatePicker");
            Do("answer " + until.ToString("yyyy-MM-dd"));
            Assert.StartsWith("page HomePage", Do("tap SAVE"));

            // Reopening reloads the settings, so the new values must have been saved and come
            // back, with the date shown as "d MMMM yyyy".
            screen = Open("NOTIFICATION SETTINGS");
            Assert.Equal("Label \"Day off\"", Next(screen, "Button \"Friday\""));
            Assert.Equal("Image AlarmIcon Alarm_icon tappable", Next(screen, "TimePicker \"18:30\""));
            Assert.Equal("DatePicker PostponeDatePicker \"" + until.ToString("d MMMM yyyy") + "\"", Next(screen, "Label \"Postponed until\""));
        }

        [Fact]
        public void FeedbackOnShowsItemThatOpensReportScreen()
        {
            Open("NOTIFICATION SETTINGS");
            Do("tap OFF");
            // With feedback off, saving leads to a screen whose toolbar lacks the FEEDBACK item.
            Assert.DoesNotContain("[FEEDBACK]", Do("tap SAVE"));

            Open("NOTIFICATION SETTINGS");
            Do("tap ON");
            // Only the toolbar line is checked, so the FEEDBACK item must follow MENU.
            Assert.StartsWith("toolbar: [MENU] [FEEDBACK]", Do("tap SAVE").Split('\n').First(l => l.StartsWith("toolbar")));
            Assert.Equal("bug report screen", Do("tap FEEDBACK"));
            Assert.StartsWith("page HomePage", Do("back"));
        }

        [Fact]
        public void FaqPageLoadsSupportSite()
        {
            // The FAQ page is a web view pointed at the support site's solutions address.
            Assert.Contains("WebView Browser \"http://support.example/support/solutions\"", Open("FAQ"));
        }
    }
}
