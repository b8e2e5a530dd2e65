/*
 * Drives a home screen that shows one calendar month of driver data: a radar chart of per-driver
 * rating and frequency, plus a list of evaluations. InitAsync fetches the user and loads the
 * current month. After that, the Next and Previous commands shift SelectedDate by one month, and a
 * PropertyChanged handler reloads the data on each change. Navigation, popups and errors go out as
 * MessagingCenter messages, so this view model holds no reference to a page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Obdedor.Models;
using Obdedor.Pages.DriverDetail;
using static Obdedor.Views.RadarChart;
using Xamarin.Forms;

namespace Obdedor.Pages.Home {
    class HomeViewModel : ObdedorViewModel {
        private List<Evaluation> _evaluations;

        private RadarChartData[] _radarChartData;
        private bool _radarChartVisible;
        /// <summary>
        /// Only the year and month of this value matter, since LoadData rounds it down to the first
        /// of the month.
        /// </summary>
        private DateTime _selectedDate = DateTime.Now;

        private User _user;

        public HomeViewModel() {
            TapCommand = new Command<Driver>((driver) => {
                // The detail page receives the month currently shown, so it opens on the same
                // period as the chart.
                var page = new DriverDetailPage(driver, SelectedDate);
                MessagingCenter.Send<object, Page>(this, "NavigateTo", page);
            });
            SubdriverInfoCommand = new Command<Driver>((driver) => {
                MessagingCenter.Send<object, Driver>(this, "DriverPopup", driver);
            });
            ToggleChartCommand = new Command<Driver>((driver) => {
                RadarChartVisible = !RadarChartVisible;
            });
            NextCommand = new Command(() => {
                // AddMonths clamps the day: the 31st plus one month lands on the last day of a
                // shorter month. The reload is unaffected because only the year and month are
                // used.
                SelectedDate = SelectedDate.AddMonths(1);
            });
            PreviousCommand = new Command(() => {
                SelectedDate = SelectedDate.AddMonths(-1);
            });
            // Each month change reloads through async void, so a failure is sent as
            // "DisplayException" here, as no caller observes it.
            PropertyChanged += async (sender, e) => {
                if (e.PropertyName == nameof(SelectedDate)) {
                    try {
                        await LoadData(User, SelectedDate);
                    } catch (Exception ex) {
                        MessagingCenter.Send<object, Exception>(this, "DisplayException", ex);
                    }
                }
            };
        }

        public User User {
            get => _user;
            set {
                SetProperty(ref _user, value);
                // Picture is derived from User and has no setter, so its change is raised here for
                // bindings to refresh.
                OnPropertyChanged(nameof(Picture));
            }
        }

        public bool RadarChartVisible {
            get => _radarChartVisible;
            set => SetProperty(ref _radarChartVisible, value);
        }

        public DateTime SelectedDate {
            get => _selectedDate;
            set => SetProperty(ref _selectedDate, value);
        }
        public RadarChartData[] RadarChartData {
            get => _radarChartData;
            set => SetProperty(ref _radarChartData, value);
        }
        public List<Evaluation> Evaluations {
            get => _evaluations;
            set => SetProperty(ref _evaluations, value);
        }

        public string Picture {
            get {
                if (User != null && !string.IsNullOrWhiteSpace(User.picture_url)) {
                    return User.picture_url;
                } else {
                    // A missing user or a blank picture_url falls back to the fixed name "avatar".
                    return "avatar";
                }
            }
        }

        /// <summary>
        /// These expose shared entries from Constants so the view can bind to each fixed driver.
        /// </summary>
        public Driver Challenge => Constants.Drivers.ChallengeDriver;
        public Driver Growth => Constants.Drivers.GrowthDriver;
        public Driver Energy => Constants.Drivers.EnergyDriver;
        public Driver Space => Constants.Drivers.SpaceDriver;
        public Driver Support => Constants.Drivers.SupportDriver;
        public Driver Result => Constants.Drivers.ResultDriver;

        public Command TapCommand { get; }

        public Command SubdriverInfoCommand { get; }

        public Command ToggleChartCommand { get; }

        public Command NextCommand { get; }

        public Command PreviousCommand { get; }

        public override async Task InitAsync() {
            // Setting User triggers no reload, since the handler only watches SelectedDate, so the
            // first month is loaded explicitly here.
            User = await App.Api.GetUser();
            await LoadData(User, SelectedDate);
        }

        private async Task LoadData(User u, DateTime date) {
            // This builds a month window from the 1st of the month to the 1st of the next. For
            // example, the 17th of any month gives the 1st of that month and the 1st of the
            // following one.
            var start = new DateTime(date.Year, date.Month, 1);
            var end = start.AddMonths(1);
            var taskSummary = App.Api.GetDriverSummary(start, end);
            var taskEvaluations = GetEvaluations(u, start, end);
            // The two requests run concurrently. If either one fails, the failure is rethrown here
            // and reaches InitAsync's caller or the handler's catch block.
            await Task.WhenAll(taskSummary, taskEvaluations);
            // Quick month taps can let an older month's results arrive after a newer one's; they
            // are dropped once a month is shown, as the home's first load needs its data.
            if (date != SelectedDate && RadarChartData != null) {
                return;
            }
            // Each driver in the summary becomes one chart entry, in summary order, at full
            // opacity.
            RadarChartData = taskSummary.Result.drivers.Select(e => {
                return new RadarChartData {
                    AvgRating = e.rating,
                    Frequency = e.frequency,
                    Opacity = 1
                };
            }).ToArray();
            Evaluations = taskEvaluations.Result;
        }

        private async Task<List<Evaluation>> GetEvaluations(User u, DateTime start, DateTime end) {
            var evaluations = await App.Api.GetEvaluations(start, end);
            // Only evaluations whose is_work_day flag is set are kept.
            return evaluations.Where(e => e.is_work_day).ToList();
        }

        private static bool IsWorkDay(User u, DateTime d) {
            // DayOfWeek counts from Sunday as 0, so this shifts it to a Monday-first index: Monday
            // maps to 0, Saturday to 5 and Sunday to 6. This requires work_days to hold at least
            // seven entries.
            var dayofWeek = d.DayOfWeek == DayOfWeek.Sunday ? 6 : (int)d.DayOfWeek - 1;
            return u.work_days[dayofWeek];
        }
    }
}
