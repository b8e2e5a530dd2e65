/*
 * Exercises the Android head of the app through the Handset phone, mostly by reading the
 * "android:" drawing lines its renderers print under each element's line on the screen text. Show
 * puts test views on a fresh page on the main thread through On, and Drawn picks out the drawing
 * line for a named element so assertions can match faces, fills, strokes and sizes. The push,
 * token and status bar tests first sign in through the API and restart the phone on the same app
 * folder, so the app starts as a signed-in user. The class joins the server collection, whose
 * definition turns off parallel runs.
 */
using System;
using System.IO;
using System.Linq;
using ActivityThread = Android.App.ActivityThread;
using Android.Gms.Gcm;
using Android.Gms.Iid;
using Handset;
using Obdedor.Api;
using Obdedor.Droid;
using Obdedor.Models;
using Obdedor.Pages;
using Obdedor.Pages.DriverSetup;
using Obdedor.Pages.Eval;
using Obdedor.Views;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace Obdedor.Tests
{
    /// <summary>
    /// The Android head on the phone: its renderers (made by the phone through the Registrar) and
    /// what their native views hold and draw, pushes, token registration, the status bar.
    /// </summary>
    [Collection(ServerFixture.Collection)]
    public class DroidTests : PhoneTests
    {
        /// <summary>
        /// The base constructor starts a phone against this fixture's server with a fresh app
        /// folder.
        /// </summary>
        public DroidTests(ServerFixture server) : base(server)
        {
        }

        /// <summary>
        /// Runs the change on the app's main thread and returns the screen after it.
        /// </summary>
        private string On(Action change)
        {
            ActivityThread.Current.Looper.Post(change);
            return _phone.Screen();
        }

        /// <summary>
        /// Views are stacked in the order given; each test view carries a StyleId that Drawn later
        /// finds as the second word of its screen line.
        /// </summary>
        private string Show(params View[] views)
        {
            var layout = new StackLayout();
            foreach (var view in views)
            {
                layout.Children.Add(view);
            }
            // The page swap goes through On so the new page is set on the main thread and the
            // returned screen comes from reading the phone after it.
            return On(() => Application.Current.MainPage = new ContentPage { Content = layout });
        }

        /// <summary>
        /// What the native view of the element named name drew (the line under the element's).
        /// </summary>
        private static string Drawn(string screen, string name)
        {
            // Lines are trimmed so nesting indentation on the screen does not affect the word
            // matching below.
            var lines = screen.Split('\n').Select(l => l.Trim()).ToList();
            // Matches lines whose second space-separated word is the name, such as "Label plain
            // ...". If none matches, the index is -1, so the check below falls on the first screen
            // line and fails.
            var line = lines.FindIndex(l => l.Split(' ').ElementAtOrDefault(1) == name);
            // Asserting the drawing line first makes a missing native drawing fail here rather
            // than in a later, vaguer content match.
            Assert.StartsWith("android: ", lines[line + 1]);
            return lines[line + 1];
        }

        /// <summary>
        /// Signs the app in (its session is in its settings), then starts it again as a signed-in user does.
        /// </summary>
        private void SignInAndRestart()
        {
            // The login runs in the test process against the same Settings the phone app reads.
            new ObdedorApi().LogInAsync("acme", "anna@acme.test", "anna-pass").Wait();
            _phone.Dispose();
            // The new phone keeps the same app folder, so it starts with the stored session; the
            // server address is passed as null.
            _phone = new Phone(null, _data);
        }

        /// <summary>
        /// The resource is cast to a Forms Color and converted, so an expected string uses the same
        /// colour text the drawing lines print.
        /// </summary>
        private static string AndroidColor(string resource) => ((Color)Application.Current.Resources[resource]).ToAndroid().ToString();

        [Fact]
        public void LabelsGetTheFaceOfTheirAttributesAndWideKerningItsUnderlineAndSpacing()
        {
            var label = new Label { StyleId = "plain", Text = "a" };
            var screen = Show(label,
                new Label { StyleId = "both", Text = "b", FontAttributes = FontAttributes.Bold | FontAttributes.Italic },
                new WideKerningLabel { StyleId = "wide", Text = "c", FontAttributes = FontAttributes.Italic, UnderlineText = true });

            // No attributes give the Book face; bold plus italic together give BoldItalic.
            Assert.Contains("\"a\" CircularStd-Book ", Drawn(screen, "plain"));
            Assert.Contains("\"b\" CircularStd-BoldItalic ", Drawn(screen, "both"));
            // The wide-kerning label adds letter spacing 0.3 and an underline, which end its
            // drawing line.
            Assert.Matches("\"c\" CircularStd-BookItalic .* spacing 0.3 underline$", Drawn(screen, "wide"));
            // Changing FontAttributes after the label is drawn must make the renderer switch to
            // the Bold face.
            Assert.Contains("\"a\" CircularStd-Bold ", Drawn(On(() => label.FontAttributes = FontAttributes.Bold), "plain"));
        }

        [Fact]
        public void ButtonsGetTheBarChartInTheirColourAndRectangularOnesTurnGreyWhileDisabled()
        {
            var rectangular = new RectangularButton { StyleId = "go", Text = "Go", BackgroundColor = Color.Blue, TextColor = Color.Yellow };
            var screen = Show(new Button { StyleId = "bar", Text = "Bar", BackgroundColor = Color.Red }, rectangular,
                new RectangularButton { StyleId = "off", Text = "Off", BackgroundColor = Color.Blue, IsEnabled = false });

            // A text colour left at its default stays black.
            Assert.Matches("^android: rect 0,0,\\d+,\\d+ fill #FFFF0000; text \"Bar\" CircularStd-Bold \\d+ #FF000000", Drawn(screen, "bar"));
            // A disabled rectangular button ignores its blue background and is drawn with the Gray
            // resource and white Book text at size 16.
            Assert.Contains($"fill {AndroidColor("Gray")}; text \"Off\" CircularStd-Book 16 #FFFFFFFF", Drawn(screen, "off"));
            // While enabled it keeps its own fill and text colour, drawn centred with 0.3 spacing.
            Assert.Contains("fill #FF0000FF; text \"Go\" CircularStd-Book 16 #FFFFFF00 centred spacing 0.3", Drawn(screen, "go"));
            // Disabling after the first drawing must also switch to the grey look, and enabling it
            // again must bring back the original colours.
            Assert.Contains($"fill {AndroidColor("Gray")}; text \"Go\" CircularStd-Book 16 #FFFFFFFF", Drawn(On(() => rectangular.IsEnabled = false), "go"));
            Assert.Contains("fill #FF0000FF; text \"Go\" CircularStd-Book 16 #FFFFFF00", Drawn(On(() => rectangular.IsEnabled = true), "go"));
        }

        [Fact]
        public void RectangularEntryGetsItsUnderlineAndGreenText()
        {
            var drawn = Drawn(Show(new RectangularEntry { StyleId = "mail", Text = "x" }), "mail");

            // The backreferences make the green underline rectangle share the background's right
            // edge and bottom, so it spans the full width along the lower edge.
            Assert.Matches($"^android: shadow 5; rect 0,0,(\\d+),(\\d+) fill #FFFFFFFF; rect 0,\\d+,\\1,\\2 fill #FF2BB673; rect .* text \"x\" CircularStd-Bold 16 {AndroidColor("Green")}", drawn);
        }

        [Fact]
        public void ToggleButtonsSetIsToggledAndSwapTheirLook()
        {
            var toggle = new RectangularToggle { StyleId = "toggle", OnText = "Yes", OffText = "No", FontSize = 14, PrimaryColor = Color.Blue, SecondaryColor = Color.White };
            var off = Drawn(Show(toggle), "toggle");
            // Off: "Yes" is only outlined, with text in the primary colour, while "No" is filled
            // and stroked, with text in the secondary colour.
            Assert.Matches(" stroke #FF0000FF w6; text \"Yes\" CircularStd-Book 14 #FF0000FF; .* fillandstroke #FF0000FF w6; text \"No\" CircularStd-Book 14 #FFFFFFFF$", off);

            // Tapping the "Yes" side must set IsToggled on the Forms element and swap which half
            // is filled.
            var on = Drawn(_phone.Do("tap Yes"), "toggle");

            Assert.True(toggle.IsToggled);
            Assert.Matches(" fillandstroke #FF0000FF w6; text \"Yes\" CircularStd-Book 14 #FFFFFFFF; .* stroke #FF0000FF w6; text \"No\" CircularStd-Book 14 #FF0000FF$", on);
        }

        [Fact]
        public void LayoutsDrawTheirBorderPillAndElevation()
        {
            var screen = Show(
                new BorderLayout { StyleId = "border", BorderColor = Color.Red, BorderWidth = 2, HeightRequest = 50 },
                new StadiumLayout { StyleId = "pill", StretchDirection = StadiumLayout.StretchDirections.Horizontal, BackgroundColor = Color.Blue, HeightRequest = 40 },
                new ShadowedStackLayout { StyleId = "card", Elevation = 10, HeightRequest = 30 });

            // The numbers fit 3 pixels per unit: a 50-unit height is 150 pixels, and BorderWidth 2
            // gives stroke width 6. The rectangle is inset by half the stroke, 3, so its bottom is
            // 147.
            Assert.Matches("rect 3,3,\\d+,147 stroke #FFFF0000 w6$", Drawn(screen, "border"));
            // Height 40 becomes 120 pixels, and a corner radius of 60, half the height, turns the
            // horizontal stadium into a pill.
            Assert.Matches("roundrect 0,0,\\d+,120 r60,60 fill #FF0000FF$", Drawn(screen, "pill"));
            // Elevation 10 is printed as shadow 10, unscaled, and the card draws nothing else.
            Assert.Equal("android: shadow 10", Drawn(screen, "card"));
        }

        [Fact]
        public void ImagesAreClippedToACircleWithARing()
        {
            var drawn = Drawn(Show(new Image { StyleId = "face", Source = "face.png", WidthRequest = 100, HeightRequest = 100, HorizontalOptions = LayoutOptions.Start }), "face");

            // The 100-unit image is 300 pixels, centred at 150,150. The radius 145 is 5 less than
            // half the side, matching the ring's width 5. The ring is stroked after restore, so
            // the clip does not cut it.
            Assert.Equal("android: save; clip circle 150,150 r145; bitmap File: face.png at 0,0; restore; path circle 150,150 r145 stroke #FFFFFFFF w5", drawn);
        }

        [Fact]
        public void PickersOpenTheirDialogAndTakeItsAnswer()
        {
            var date = new DatePicker { StyleId = "day", Date = new DateTime(2024, 3, 5), Format = "yyyy-MM-dd" };
            var time = new TimePicker { StyleId = "at", Time = new TimeSpan(9, 30, 0), Format = "HH:mm" };
            Show(date, time);

            // Tapping a picker opens its dialog showing the current value in the picker's Format.
            Assert.Contains("dialog: date 2024-03-05", _phone.Do("tap day"));
            Assert.Contains("text \"2024-04-09\"", Drawn(_phone.Do("answer 2024-04-09"), "day"));
            Assert.Contains("dialog: time 09:30", _phone.Do("tap at"));
            Assert.Contains("text \"14:05\"", Drawn(_phone.Do("answer 14:05"), "at"));
            // Answering the dialog must update both the redrawn text and the Forms Date and Time
            // properties.
            Assert.Equal(new DateTime(2024, 4, 9), date.Date);
            Assert.Equal(new TimeSpan(14, 5, 0), time.Time);
        }

        [Fact]
        public void HitboxTurnsATouchIntoTheSlidersRating()
        {
            var page = new EvalPage(new Evaluation { date = DateTime.Today });
            On(() => Application.Current.MainPage = page);
            // ExactRating is read through reflection on the page's binding context, whose type the
            // test does not name.
            double Rating() => (double)page.BindingContext.GetType().GetProperty("ExactRating").GetValue(page.BindingContext);
            // The page's first-visit tooltips close first.
            _phone.Do("back");

            // A touch at the hitbox's top gives the top of the scale, 10.
            _phone.Do("touch Hitbox 0");
            Assert.Equal(10, Rating());
            // A touch far below the hitbox still gives 1, the bottom of the scale.
            _phone.Do("touch Hitbox 1000");
            Assert.Equal(1, Rating());
        }

        [Fact]
        public void APushShowsItsNotificationAcknowledgesAPositiveIdAndATapOpensTheApp()
        {
            SignInAndRestart();

            // A push with id 0 is still shown, with the title prefix, small icon resource id and
            // 64x64 large icon.
            Assert.Contains("notification: OBDEDOR: Hello (icon 2131165724, large ic_large_icon 64x64)", _phone.Do("push 0 Hello"));
            Assert.Contains("notification: OBDEDOR: Rate your day", _phone.Do("push 7 Rate your day"));
            // Had id 0 been acknowledged, its line would have come first.
            Assert.Equal("Notification 7 arrived at anna@acme.test", _server.WaitForOutput("arrived at"));

            // Tapping the notification removes it from the screen and opens the activity with the
            // push id as the "FromNotificationId" extra.
            Assert.DoesNotContain("notification:", _phone.Do("tap Rate your day"));
            Assert.Equal(7, MainActivity.Instance.Intent.Extras.GetInt("FromNotificationId"));
        }

        [Fact]
        public void RegistrationSendsTheTokenSubscribesAndRunsAgainOnARefresh()
        {
            SignInAndRestart();
            var app = ActivityThread.Current.Application;
            // The token is fetched the way the app registers, with an empty sender and the default
            // instance-id scope, so it can be compared with what the server printed.
            var token = InstanceID.GetInstance(app).GetToken("", GoogleCloudMessaging.InstanceIdScope, null);

            _server.WaitForOutput("GCM token of anna@acme.test: " + token);
            // Subscriptions holds (token, topic) pairs; the current token must be subscribed to
            // the global topic.
            Assert.Contains((token, "/topics/global"), GcmPubSub.GetInstance(app).Subscriptions);

            // The refresh runs on the main thread, and the app must then send the token again,
            // fetched anew for the comparison.
            On(() => InstanceID.RefreshToken(app));
            _server.WaitForOutput("GCM token of anna@acme.test: " + InstanceID.GetInstance(app).GetToken("", GoogleCloudMessaging.InstanceIdScope, null));
        }

        [Fact]
        public void TheStatusBarFollowsThePage()
        {
            SignInAndRestart();
            // The cast chain fails if the signed-in start does not land on a flyout page whose
            // detail is a navigation stack.
            var home = (ObdedorPage)((NavigationPage)((FlyoutPage)Application.Current.MainPage).Detail).CurrentPage;
            Assert.Contains("status bar " + AndroidColor(home.BarColor), _phone.Screen());

            // Navigating to driver setup through the "NavigateTo" message must switch the status
            // bar to the DarkBlue resource.
            Assert.Contains("status bar " + AndroidColor("DarkBlue"), On(() => MessagingCenter.Send<object, Page>(this, "NavigateTo", new DriverSetupPage())));
            // Going back with "NavigatePrevious" must restore the home page's colour.
            Assert.Contains("status bar " + AndroidColor(home.BarColor), On(() => MessagingCenter.Send<object>(this, "NavigatePrevious")));
        }
    }
}
