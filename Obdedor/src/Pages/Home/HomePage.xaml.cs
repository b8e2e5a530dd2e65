/*
 * Shows the current evaluations as a scrollable row of day columns, each with a rating or status
 * button, feeds their ratings to a frequency graph, and raises first-run tooltips and a fill-in
 * reminder. The constructor creates a HomeViewModel and rebuilds the graph row whenever its
 * Evaluations property is reported changed. OnAppearing re-enables the buttons, queues the
 * first-visit tooltips and starts LoadAsync. LoadAsync initializes the view model and then shows
 * either a second tooltip or the reminder. The _isShowingPopup flag is shared between these steps
 * so the later popups are skipped on a visit where an earlier one was raised. Tapping a button
 * disables all of them and sends a MessagingCenter navigation message carrying the evaluation.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Extensions;
using Obdedor.Api;
using Obdedor.Models;
using Obdedor.Pages.Dialogs;
using Obdedor.Resources;
using Obdedor.Utils;
using Obdedor.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Obdedor.Helpers;
using Rg.Plugins.Popup.Pages;
using System.Linq;
using Obdedor.Tooltips;

namespace Obdedor.Pages.Home
{
    public partial class HomePage : ObdedorPage
    {
        /// <summary>
        /// True once a tooltip or reminder has been raised during the current appearance.
        /// OnAppearing sets it from whether "HomeFirstTime" was shown before, LoadAsync and
        /// ShowNotifyPopup set it when they raise a popup, and LoadAsync reads it to decide whether
        /// to show anything more.
        /// </summary>
        private bool _isShowingPopup;

        public HomePage()
        {
            InitializeComponent();

            BindingContext = new HomeViewModel();
            var vm = ((HomeViewModel)BindingContext);

            vm.PropertyChanged += (sender, e) =>
            {
                // Reacts only when the radar chart becomes visible, not when it is hidden. The
                // tooltip is keyed on "HomeRadarFirstTime".
                if (e.PropertyName == "RadarChartVisible" && vm.RadarChartVisible)
                {
                    TooltipService.ShowOnce("HomeRadarFirstTime", new TooltipData
                    {
                        Title = AppResources.HomeRadarTooltip,
                        Location = new Point(0.5, 0.6),
                        Width = 0.7,
                        ArrowType = ArrowType.Bottom
                    });
                }
                else if (e.PropertyName == "Evaluations")
                {
                    // The whole date and rating rows are rebuilt from scratch on every change to
                    // Evaluations.
                    RenderGraphContent();
                }
            };

            AbsoluteLayout.SizeChanged += (sender, e) =>
            {
                // Keeps the layout square by making its requested width follow its current height
                // on every size change.
                AbsoluteLayout.WidthRequest = AbsoluteLayout.Height;
            };

            MessagingCenter.Subscribe<object, Evaluation>(this, "EvalComplete", (sender, eval) =>
            {

            });
        }

        public override string BarColor
        {
            get { return "Green"; }
        }

        /// <summary>
        /// The finalizer runs only when the garbage collector finalizes the page, so the
        /// subscription stays registered until then.
        /// </summary>
        ~HomePage()
        {
            //unsubscribe from message center
            MessagingCenter.Unsubscribe<object, Evaluation>(this, "EvalComplete");
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // Undoes the disabling done by a button tap before the navigation away from this page.
            ButtonsEnabled(true);

            // This is read before the ShowOnce call below. On a visit where "HomeFirstTime" has
            // not been shown yet, the flag is already true, and LoadAsync will not stack its
            // tooltip or the reminder on top of these three.
            _isShowingPopup = !TooltipService.HasShown("HomeFirstTime");

            TooltipService.ShowOnce("HomeFirstTime",
                new TooltipData
                {
                    Title = AppResources.HomeGraphTooltip,
                    Location = new Point(0.5, 0.05),
                    Width = 0.5
                },
                new TooltipData
                {
                    Title = AppResources.MenuTooltip,
                    Location = new Point(0.15, 0.15),
                    Width = 0.8,
                    ArrowType = ArrowType.Top,
                    ArrowLocation = 0.1

                },
                new TooltipData
                {
                    Title = AppResources.HomeReminderTooltip,
                    Location = new Point(0.9, 0.61),
                    Width = 0.4,
                    ArrowType = ArrowType.Top,
                    ArrowLocation = 0.75
                });

            // The call is not awaited. OnAppearing returns before the view model has loaded, and
            // errors are handled inside LoadAsync.
            LoadAsync();
        }

        /// <summary>
        /// Awaits the view model's InitAsync, then shows at most one more popup. If one is already
        /// showing, nothing more is shown. Otherwise the picture tooltip is shown when any radar
        /// entry has a positive frequency and its key has not been shown; in every other case the
        /// fill-in reminder is attempted. Any exception in these steps opens an error popup whose
        /// retry calls this method again.
        /// </summary>
        public async void LoadAsync()
        {
            try
            {
                var vm = ((HomeViewModel)BindingContext);
                await vm.InitAsync();

                if (!_isShowingPopup)
                {
                    // Do not show these two tooltips together.
                    if (vm.RadarChartData.Any(c => c.Frequency > 0) && !TooltipService.HasShown("HomeSecondTime"))
                    {
                        _isShowingPopup = true;
                        TooltipService.ShowOnce("HomeSecondTime", new TooltipData
                        {
                            Title = AppResources.HomePictureTooltip,
                            Location = new Point(0.5, 0.6),
                            Width = 0.5,
                            ArrowType = ArrowType.Bottom
                        });
                    }
                    else
                    {
                        ShowNotifyPopup();
                    }
                }
            }
            catch (Exception e)
            {
                ShowHomeLoadException(e);
            }
        }

        /// <summary>
        /// Clears both rows, then for each evaluation adds a 50-wide date column and a 50-wide
        /// rating cell at the same index, so the two rows line up. Ratings are collected into an
        /// array for FreqGraph. Afterwards the row is scrolled to bring today's column into view.
        /// </summary>
        private async void RenderGraphContent()
        {
            // This is the x position of today's column, at 50 per evaluation. It stays 0 when no
            // evaluation falls on today.
            float offsetForToday = 0;

            GraphRatings.Children.Clear();
            GraphDates.Children.Clear();

            var vm = ((HomeViewModel)BindingContext);
            // With no evaluations both rows stay empty. FreqGraph.Data is not changed and no
            // scroll happens.
            if (vm.Evaluations.Count == 0)
            {
                return;
            }

            var data = new double[vm.Evaluations.Count];
            for (int i = 0; i < vm.Evaluations.Count; i++)
            {
                var eval = vm.Evaluations[i];
                if (eval.date.Date == DateTime.Today)
                {
                    // For example, today at index 10 gives an offset of 500.
                    offsetForToday = 50 * i;
                }

                // A missing rating is plotted as 0.
                data[i] = eval.rating ?? 0;

                // Date
                var dateStack = new StackLayout
                {
                    VerticalOptions = LayoutOptions.Center,
                    Orientation = StackOrientation.Vertical,
                    WidthRequest = 50,

                    Children =
                    {
                        new Label
                        {
                            HorizontalOptions = LayoutOptions.Center,
                            VerticalOptions = LayoutOptions.Center,
                            FontAttributes = FontAttributes.Bold,
                            Style = (Style) Application.Current.Resources["BodyWhite"],
                            Text = eval.date.ToString("ddd", CultureInfo.CurrentUICulture)
                        },
                        new Label
                        {
                            HorizontalOptions = LayoutOptions.Center,
                            VerticalOptions = LayoutOptions.Center,
                            FontAttributes = FontAttributes.Bold,
                            Style = (Style) Application.Current.Resources["BodyWhite"],
                            Text = eval.date.Day.ToString()
                        },
                    },
                };

                GraphDates.Children.Add(dateStack);

                // Rating
                var contentView = new ContentView
                {
                    VerticalOptions = LayoutOptions.Center,
                    WidthRequest = 50,
                    Margin = new Thickness(0, 0, 0, 0)
                };

                // Chooses the cell. An id above 0 with completed_at and data set gives a dark
                // green button that opens the summary: it shows the rating for "work", and an
                // activity letter otherwise. An id above 0 without those gives a white "!" button
                // that opens the evaluation. An id of 0 or below gives a plain "-" label that
                // cannot be tapped.
                if (eval.id > 0)
                {
                    if (eval.completed_at != null && eval.data != null)
                    {
                        if (eval.activity == "work")
                        {
                            // Calling ToString on a null nullable rating yields an empty string,
                            // so such a button shows no text.
                            contentView.Content = new EvalGraphButton
                            {
                                WidthRequest = 28,
                                HorizontalOptions = LayoutOptions.Center,
                                VerticalOptions = LayoutOptions.Center,
                                BackgroundColor = (Color)Application.Current.Resources["DarkGreen"],
                                Text = eval.rating.ToString(),
                                FontSize = 14,
                                TextColor = (Color)Application.Current.Resources["White"],
                                Command = new Command(obj =>
                                {
                                    // Disabling every button stops a second tap from sending
                                    // another navigation message. OnAppearing turns them back on.
                                    ButtonsEnabled(false);
                                    MessagingCenter.Send<Object, Evaluation>(this, "NavigateToSummary", eval);
                                })
                            };
                        }
                        else
                        {
                            contentView.Content = new EvalGraphButton
                            {
                                WidthRequest = 28,
                                HorizontalOptions = LayoutOptions.Center,
                                VerticalOptions = LayoutOptions.Center,
                                BackgroundColor = (Color)Application.Current.Resources["DarkGreen"],
                                Text = GetActivityChar(eval.activity),
                                FontSize = 14,
                                TextColor = (Color)Application.Current.Resources["White"],
                                Command = new Command(obj =>
                                {
                                    ButtonsEnabled(false);
                                    MessagingCenter.Send<Object, Evaluation>(this, "NavigateToSummary", eval);
                                })
                            };
                        }
                    }
                    else
                    {
                        contentView.Content = new EvalGraphButton
                        {
                            WidthRequest = 28,
                            HorizontalOptions = LayoutOptions.Center,
                            VerticalOptions = LayoutOptions.Center,
                            BackgroundColor = (Color)Application.Current.Resources["White"],
                            Text = "!",
                            FontSize = 14,
                            TextColor = (Color)Application.Current.Resources["Green"],
                            Command = new Command(obj =>
                            {
                                ButtonsEnabled(false);
                                MessagingCenter.Send<Object, Evaluation>(this, "NavigateToEval", eval);
                            })
                        };
                    }
                }
                else
                {
                    contentView.Content = new Label
                    {
                        HorizontalOptions = LayoutOptions.Center,
                        VerticalOptions = LayoutOptions.Center,
                        FontAttributes = FontAttributes.Bold,
                        Style = (Style) Application.Current.Resources["BodyWhite"],
                        Text = "-"
                    };
                }

                GraphRatings.Children.Add(contentView);
            }

            // Set after the loop: one value per evaluation, in the same order as the columns.
            FreqGraph.Data = data;

            await Task.Delay(500);
            // When today's offset is wider than the visible area, the row scrolls so today's
            // column sits at the right edge; otherwise it stays at 0. For example, with a width of
            // 300 and an offset of 500 it scrolls to 250, showing 250 to 550, with today's column
            // at 500 to 550.
            await EvalScroll.ScrollToAsync(offsetForToday > EvalScroll.Width ? offsetForToday - EvalScroll.Width + 50 : 0, 0, false);
        }

        /// <summary>
        /// Maps a non-work activity to a localized abbreviation. Any other value, including null,
        /// falls to the default and gives "?".
        /// </summary>
        private string GetActivityChar(string activity)
        {
            switch (activity)
            {
                case "sick":
                    return AppResources.IllAbbreviatedCapitalized;
                case "leave":
                    return AppResources.FreeAbbreviatedCapitalized;
                case "other":
                    return AppResources.OtherReasonAbbreviatedCapitalized;
                default:
                    return "?";
            }
        }

        /// <summary>
        /// The confirm choice retries LoadAsync, and the other choice sends "Logout". The popup
        /// push is not awaited.
        /// </summary>
        private void ShowHomeLoadException(Exception exception)
        {
            var popup = new ErrorPopupPage(exception, AppResources.RetryCapitalized, AppResources.LogoutCapitalized)
            {
                Callback = confirm =>
                {
                    if (confirm)
                    {
                        LoadAsync();
                    }
                    else
                    {
                        MessagingCenter.Send<object>(this, "Logout");
                    }
                }
            };

            Navigation.PushPopupAsync(popup);
        }

        /// <summary>
        /// The reminder is offered only under these conditions: the selected month and year are the
        /// current ones, the last evaluation with an id above 0 is not completed, and the previous
        /// reminder was more than a day ago. It is also shown only from noon onward. The sent
        /// "NotifyEval" message carries a callback that opens that evaluation when it is passed
        /// true.
        /// </summary>
        private void ShowNotifyPopup()
        {
            var vm = ((HomeViewModel)BindingContext);
            // Both month and year are compared, so the same month in a different year also returns
            // early.
            if (DateTime.Now.Month != vm.SelectedDate.Month || DateTime.Now.Year != vm.SelectedDate.Year)
            {
                return;
            }

            // FindLast returns null when no evaluation has an id above 0, which ends the method
            // below.
            Evaluation eval = vm.Evaluations.FindLast(e => e.id > 0);
            if (eval == null)
            {
                return;
            }

            // For example, a reminder shown yesterday at 14:00 is not repeated today at 12:30
            // (22.5 hours), but is repeated from 14:01 on.
            var diff = DateTime.Now - Settings.ShownFillInReminder;

            if (eval.completed_at == null && diff > TimeSpan.FromDays(1))
            {
                if (DateTime.Now.Hour >= 12)
                {
                    // The time is stored before sending, so the one-day gap counts from when the
                    // reminder was raised, whatever the user answers.
                    Settings.ShownFillInReminder = DateTime.Now;
                    _isShowingPopup = true;
                    MessagingCenter.Send<Object, Tuple<Evaluation, Action<bool>>>(this, "NotifyEval", Tuple.Create(eval, (Action<bool>)((bool success) =>
                    {
                        if (success)
                        {
                            MessagingCenter.Send<object, Evaluation>(this, "NavigateToEval", eval);
                        }
                    })));
                }
            }
        }

        /// <summary>
        /// Sets IsEnabled on each button in the rating row.
        /// </summary>
        private void ButtonsEnabled(bool state)
        {
            foreach (var stackChild in GraphRatings.Children)
            {
                // Children are expected to be ContentViews wrapping a button; a day without an
                // evaluation wraps a label, which is skipped.
                var button = (stackChild as ContentView)?.Content as Button;
                if (button == null)
                    continue;

                button.IsEnabled = state;
            }
        }
    }
}
