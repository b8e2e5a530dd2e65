/*
 * Runs a day evaluation as a carousel of views. Index 0 is an activity view and 1 is the rating
 * slider, followed by one elaboration view per driver. The last three are notes, summary and
 * thank-you. The page binds the views to an EvalViewModel. Each change of carousel position
 * recomputes which navigation buttons the view model exposes, and may show a one-time tooltip.
 * Submitting copies the view model's activity, rating, notes and per-driver data into the
 * Evaluation passed in and sends it with App.Api.PutEvaluation. The carousel jumps to the
 * thank-you view only after that succeeds.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using Obdedor.Constants;
using Obdedor.Helpers;
using Obdedor.Models;
using Obdedor.Resources;
using Obdedor.Tooltips;
using Obdedor.Utils.Extensions;
using Obdedor.Views;
using Xamarin.Forms;

namespace Obdedor.Pages.Eval
{
    public partial class EvalPage : ObdedorPage
    {
        /// <summary>
        /// OnSubmitClicked overwrites this object's rating, notes, activity and data, then sends
        /// it.
        /// </summary>
        private readonly Evaluation _eval;
        private readonly EvalViewModel _viewModel;
        /// <summary>
        /// Stays false while ItemsSource is first assigned, so the initial button setup shows no
        /// tooltip. It turns true just before the jump to position 1.
        /// </summary>
        private bool _readyForTooltips;

        public EvalPage(Evaluation eval)
        {
            _viewModel = new EvalViewModel(eval);
            BindingContext = _viewModel;
            _eval = eval;

            // The order of these views fixes the indices the handlers rely on: 0 activity, 1
            // rating, then the driver views, then notes, summary and thank-you. With three drivers
            // Count is 8, so notes is at 5, summary at 6 and thank-you at 7.
            var pages = new ObservableCollection<View>
            {
                new DayActivityView(),
                new DayRatingView()
            };

            foreach (var driverModel in _viewModel.DriverModels)
            {
                // Each driver view binds to its own DriverModel rather than to the page view
                // model.
                var driverElaborationView = new DriverElaborationView { BindingContext = driverModel };
                pages.Add(driverElaborationView);
            }

            pages.Add(new EvalNotesView());
            pages.Add(new DaySummaryView());
            pages.Add(new ThankYouView());

            // Every view not already bound to a DriverModel gets the page's EvalViewModel, which
            // is why the driver views are bound first.
            pages.Where(x => !(x.BindingContext is DriverModel)).ToList().ForEach(x => x.BindingContext = BindingContext);

            // Carousel, ButtonGrid and CountLabel are created from the XAML here, so nothing below
            // may run before this call.
            InitializeComponent();

            // The handler is attached before ItemsSource and Position are set, so both assignments
            // can reach it.
            Carousel.PropertyChanged += Carousel_PropertyChanged;
            Carousel.ItemsSource = pages;
            _readyForTooltips = true;
            // The page opens on the rating view; index 0 is reached only through No work.
            Carousel.Position = 1;
        }

        public override string BarColor => "Red";

        /// <summary>
        /// Maps the position to the visible buttons, tested in this order: last index, second to
        /// last, 1, 0, then everything else. Because the end indices are tested first, they win
        /// whenever they coincide with 0 or 1.
        /// </summary>
        private void Carousel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Carousel.Position) || e.PropertyName == nameof(Carousel.ItemsSource))
            {
                if (Carousel.Position == Carousel.ItemsSource.Count - 1)
                {
                    _viewModel.HasPrevious = false;
                    _viewModel.HasNoWork = false;
                    _viewModel.HasNext = false;
                    _viewModel.HasSend = false;
                    _viewModel.HasDone = true;
                    // Collapsing the first column to zero width gives the Done button the whole
                    // row; every other branch restores it to one star.
                    ButtonGrid.ColumnDefinitions[0].Width = new GridLength(0, GridUnitType.Absolute);
                }
                else if (Carousel.Position == Carousel.ItemsSource.Count - 2)
                {
                    _viewModel.HasPrevious = true;
                    _viewModel.HasNoWork = false;
                    _viewModel.HasNext = false;
                    _viewModel.HasSend = true;
                    _viewModel.HasDone = false;
                    ButtonGrid.ColumnDefinitions[0].Width = new GridLength(1, GridUnitType.Star);
                }
                else if (Carousel.Position == 1)
                {
                    _viewModel.HasPrevious = false;
                    _viewModel.HasNoWork = true;
                    _viewModel.HasNext = true;
                    _viewModel.HasSend = false;
                    _viewModel.HasDone = false;
                    ButtonGrid.ColumnDefinitions[0].Width = new GridLength(1, GridUnitType.Star);
                }
                else if (Carousel.Position == 0)
                {
                    _viewModel.HasPrevious = true;
                    _viewModel.HasNoWork = false;
                    _viewModel.HasNext = false;
                    _viewModel.HasSend = true;
                    _viewModel.HasDone = false;
                    ButtonGrid.ColumnDefinitions[0].Width = new GridLength(1, GridUnitType.Star);
                }
                else
                {
                    _viewModel.HasPrevious = true;
                    _viewModel.HasNoWork = false;
                    _viewModel.HasNext = true;
                    _viewModel.HasSend = false;
                    _viewModel.HasDone = false;
                    ButtonGrid.ColumnDefinitions[0].Width = new GridLength(1, GridUnitType.Star);
                }

                // The counter runs against the last index, so with eight views the rating view
                // reads 1 / 7 and the thank-you view 7 / 7.
                CountLabel.Text = $"{Carousel.Position} / {Carousel.ItemsSource.Count - 1}";

                if (_readyForTooltips)
                {
                    ShowTooltips();
                }
            }
        }

        /// <summary>
        /// Picks at most one tooltip set per position and passes it to TooltipService.ShowOnce
        /// under a fixed key. Positions 0, 1 and 2 are tested before the positions counted from the
        /// end.
        /// </summary>
        private void ShowTooltips()
        {
            if (Carousel.Position == 0)
            {
                TooltipService.ShowOnce("NoWorkFirstTime", new[]
                {
                    new TooltipData
                    {
                        Title = AppResources.NoWorkTooltip,
                        Location = new Point(0.5, 0.5),
                        Width = 0.8
                    }
                });
                return;
            }

            if (Carousel.Position == 1)
            {
                // The rating view gets two tooltips in one call: one for the slider and one for
                // the No work button near the lower left.
                TooltipService.ShowOnce("EvalSliderFirstTime", new[]
                {
                    new TooltipData
                    {
                        Title = AppResources.EvalSliderTooltip,
                        Location = new Point(0.5, 0.65),
                        Width = 0.8,
                        ArrowType = ArrowType.Bottom
                    },
                    new TooltipData
                    {
                        Title = AppResources.NoWorkButtonTooltip,
                        Location = new Point(0.1, 0.9),
                        Width = 0.6,
                        ArrowType = ArrowType.Bottom,
                        ArrowLocation = 0.2
                    }
                });
                return;
            }

            if (Carousel.Position == 2)
            {
                TooltipService.ShowOnce("SubdriverFirstTime", new[]
                {
                    new TooltipData
                    {
                        Title = AppResources.SubdriverPreRatingTooltip,
                        Location = new Point(0.5, 0.5),
                        Width = 0.8
                    }
                });
                return;
            }

            // The notes view sits three from the end, after all driver views.
            if (Carousel.Position == Carousel.ItemsSource.Count - 3)
            {
                TooltipService.ShowOnce("NotesFirstTime", new[]
                {
                    new TooltipData
                    {
                        Title = AppResources.NotesTooltip,
                        Location = new Point(0.5, 0.15),
                        Width = 0.8,
                        ArrowType = ArrowType.Bottom
                    }
                });
                return;
            }

            if (Carousel.Position == Carousel.ItemsSource.Count - 2)
            {
                TooltipService.ShowOnce("SummaryFirstTime", new[]
                {
                    new TooltipData
                    {
                        Title = AppResources.EvalSummaryTooltip,
                        Location = new Point(0.5, 0.5),
                        Width = 0.8
                    }
                });
            }
        }

        /// <summary>
        /// When the current view is a driver view and CloseExpandedPickers returns true, the tap
        /// only closes pickers and the carousel stays put.
        /// </summary>
        private void OnNextClicked(object sender, EventArgs e)
        {
            var page = Carousel.ItemsSource[Carousel.Position] as DriverElaborationView;
            if (page != null && page.CloseExpandedPickers())
            {
                return;
            }

            Carousel.Position++;
        }

        private void OnNoWorkClicked(object sender, EventArgs e)
        {
            // No work records leave as the activity and jumps back to the activity view at 0.
            _viewModel.Activity = "leave";
            Carousel.Position = 0;
        }

        private void OnPrevClicked(object sender, EventArgs e)
        {
            // From the activity view, Previous undoes No work: it restores the work activity and
            // returns to the rating view instead of stepping below 0.
            if (Carousel.Position == 0)
            {
                _viewModel.Activity = "work";
                Carousel.Position = 1;
            }
            else
                Carousel.Position--;
        }

        private async void OnSubmitClicked(object sender, EventArgs e)
        {
            // Disabled while the request runs so repeated taps cannot start another PutEvaluation;
            // both paths below re-enable it.
            SubmitBtn.IsEnabled = false;

            // The day rating is sent only for a work day; any other activity sends 0.
            _eval.rating = _viewModel.Activity == "work" ? _viewModel.Rating : 0;
            _eval.notes = _viewModel.Notes ?? "";
            _eval.activity = _viewModel.Activity;
            // On a non-work day each driver is sent with elaboration false, rating 0 and no
            // subdriver list. On a work day each driver carries its own elaboration and rating.
            // Subdrivers are listed only for elaborated drivers, with enabled taken from whether
            // that subdriver's rating was set; for other drivers subdrivers is null.
            _eval.data = _viewModel.Activity != "work" ?
                new EvaluationData { drivers = _viewModel.DriverModels.Select(d => new EvaluationData.DriverData { driver = d.Driver.Key, elaboration = false, rating = 0 }).ToList() }
                : new EvaluationData
                {
                    drivers = _viewModel.DriverModels.Select(d =>
                        new EvaluationData.DriverData
                        {
                            driver = d.Driver.Key,
                            elaboration = d.Elaboration,
                            rating = d.Rating,
                            subdrivers = d.Elaboration ? d.SubdriverModels.Select(s =>
                                new EvaluationData.SubdriverData
                                {
                                    rating = s.Rating,
                                    subdriver = s.Subdriver.Key,
                                    enabled = s.RatingSet
                                }).ToList()
                                : null
                        }).ToList()
                };

            try
            {
                await App.Api.PutEvaluation(_eval);
                SubmitBtn.IsEnabled = true;
            }
            catch (Exception ex)
            {
                // Failure is reported through the DisplayException message, and the method returns
                // with the carousel left where it is, so Send can be tapped again.
                MessagingCenter.Send<object, Exception>(this, "DisplayException", ex);
                SubmitBtn.IsEnabled = true;
                return;
            }

            // Reached only after a successful put: jump to the thank-you view.
            Carousel.Position = Carousel.ItemsSource.Count - 1;
        }

        private void OnReturnClicked(object sender, EventArgs e)
        {
            MessagingCenter.Send<object>(this, "NavigateHome");
        }

        /// <summary>
        /// Returning false leaves the back button to the default Xamarin.Forms handling instead of
        /// consuming it.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return false;
        }
    }

    internal class EvalViewModel : ObdedorViewModel
    {
        public EvalViewModel(Evaluation eval)
        {
            _evalDate = eval.date;

            DriverModels = new List<DriverModel>();
            // Drivers.List is copied before shuffling, so only this evaluation's order changes.
            // Subdrivers are copied and shuffled the same way, each with a back-link to its
            // DriverModel.
            var drivers = new List<Driver>(Drivers.List);
            drivers.Shuffle();
            foreach (var driver in drivers)
            {
                var model = new DriverModel
                {
                    Driver = driver,
                    SubdriverModels = new List<SubdriverModel>()
                };

                var subdrivers = new List<Driver>(driver.Subdrivers);
                subdrivers.Shuffle();
                foreach (var subdriver in subdrivers)
                    model.SubdriverModels.Add(new SubdriverModel
                    {
                        Subdriver = subdriver,
                        Parent = model
                    });
                DriverModels.Add(model);
            }

            // A missing note becomes an empty string, the same default OnSubmitClicked sends.
            Notes = eval.notes ?? "";
        }

        private readonly DateTime _evalDate;
        /// <summary>
        /// These defaults match the rating view the page opens on: activity work, rating 1, and
        /// Next and No work visible.
        /// </summary>
        private string _activity = "work";
        private double _exactRating = 1;
        private bool _hasDone;
        private bool _hasNext = true;
        private bool _hasNoWork = true;
        private bool _hasPrevious;
        private bool _hasSend;
        private List<DriverModel> _driverModels;
        private string _notes;
        private double _rating = 1;

        /// <summary>
        /// An evaluation for today gets a fixed question. Otherwise the date goes into a template,
        /// formatted in the UI culture, with the year added only when it differs from the current
        /// year.
        /// </summary>
        public string DateDependantMainSliderQuestion
        {
            get
            {
                if (DateTime.Today.Date == _evalDate.Date)
                {
                    return AppResources.EvalSliderDescriptionToday;
                }

                var dateStr = _evalDate.Year == DateTime.Today.Year
                    ? _evalDate.ToString("d MMMM",
                        CultureInfo.CurrentUICulture)
                    : _evalDate.ToString("d MMMM yyyy",
                        CultureInfo.CurrentUICulture);

                return string.Format(AppResources.EvalSliderDescriptionOtherDayTemplate, dateStr);
            }
        }

        public string DateDependantSummaryHeader
        {
            get
            {
                if (_evalDate.Date == DateTime.Today.Date)
                {
                    return AppResources.DaySummaryTodayDescription;
                }

                return AppResources.DaySummaryOtherDayDescription;
            }
        }

        public bool HasNext
        {
            get => _hasNext;
            set => SetProperty(ref _hasNext, value);
        }

        public bool HasNoWork
        {
            get => _hasNoWork;
            set => SetProperty(ref _hasNoWork, value);
        }

        public bool HasPrevious
        {
            get => _hasPrevious;
            set => SetProperty(ref _hasPrevious, value);
        }

        public bool HasSend
        {
            get => _hasSend;
            set => SetProperty(ref _hasSend, value);
        }

        public bool HasDone
        {
            get => _hasDone;
            set => SetProperty(ref _hasDone, value);
        }

        /// <summary>
        /// The slider value; Rating follows it, snapped to the nearest half step with ties rounded
        /// away from zero. For example, 3.26 doubles to 6.52, rounds to 7 and gives 3.5, while 3.24
        /// gives 6.48, then 6, then 3.0. Rating is assigned only when the snapped value differs, so
        /// moves within one half step leave it alone.
        /// </summary>
        public double ExactRating
        {
            get => _exactRating;
            set
            {
                SetProperty(ref _exactRating, value);

                if (Math.Abs(Math.Round(_exactRating*2, MidpointRounding.AwayFromZero)/2 - Rating) > float.Epsilon)
                {
                    Rating = Math.Round(_exactRating*2, MidpointRounding.AwayFromZero)/2;
                }
            }
        }

        public double Rating
        {
            get => _rating;
            set => SetProperty(ref _rating, value);
        }

        public string Notes
        {
            get => _notes;
            set => SetProperty(ref _notes, value);
        }

        public string Activity
        {
            get => _activity;
            set => SetProperty(ref _activity, value);
        }

        /// <summary>
        /// Any activity other than work, sick or leave falls through to the other-reason text;
        /// ActivityIcon maps the same values to icon names.
        /// </summary>
        public string DisplayActivity
        {
            get
            {
                switch (_activity)
                {
                    case "work":
                        return AppResources.Worked;
                    case "sick":
                        return AppResources.Ill;
                    case "leave":
                        return AppResources.Free;
                    default:
                        return AppResources.OtherReason;
                }
            }
        }

        public string ActivityIcon
        {
            get
            {
                switch (_activity)
                {
                    case "work":
                        return "Thumbs_Up";
                    case "sick":
                        return "ziek";
                    case "leave":
                        return "vrij";
                    default:
                        return "anders";
                }
            }
        }

        public List<DriverModel> DriverModels
        {
            get => _driverModels;
            set => SetProperty(ref _driverModels, value);
        }

        /// <summary>
        /// True as soon as any driver is elaborated; false for an empty driver list.
        /// </summary>
        public bool HasRatedDrivers
        {
            get
            {
                foreach (var driver in DriverModels)
                {
                    if (driver.Elaboration)
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// One chart entry per driver, in Drivers.List order rather than the shuffled order,
        /// matched to its model by Key. Frequency is the share of subdrivers with a set rating, so
        /// 2 of 4 gives 0.5. Opacity hides drivers that were not elaborated. A driver with no
        /// subdrivers gives 0/0, which is NaN in float.
        /// </summary>
        public RadarChart.RadarChartData[] RatingSummary => Drivers.List.Select(d =>
        {
            var driver = DriverModels.Find(dm => dm.Driver.Key == d.Key);

            return new RadarChart.RadarChartData
            {
                AvgRating = (float)driver.Rating,
                Frequency = (float)driver.SubdriverModels.Count(s => s.RatingSet) / driver.SubdriverModels.Count,
                Opacity = driver.Elaboration ? 1 : 0
            };
        }).ToArray();

        public Driver Challenge => Drivers.ChallengeDriver;
        public Driver Growth => Drivers.GrowthDriver;
        public Driver Energy => Drivers.EnergyDriver;
        public Driver Space => Drivers.SpaceDriver;
        public Driver Support => Drivers.SupportDriver;
        public Driver Result => Drivers.ResultDriver;
    }

    public class SubdriverModel : ObdedorViewModel
    {
        private DriverModel _parent;
        private double _rating;
        private bool _ratingSet;
        private Driver _subdriver;

        public bool RatingSet
        {
            get => _ratingSet;
            set => SetProperty(ref _ratingSet, value);
        }

        public double Rating
        {
            get => _rating;
            set => SetProperty(ref _rating, value);
        }

        /// <summary>
        /// The icon lookup takes 0.5 + Rating * 0.5, so Rating -1 maps to 0, 0 to 0.5 and 1 to 1.
        /// </summary>
        public string SmileyColorIcon => Smileys.GetColorIcon(0.5 + Rating * 0.5);

        public string SmileyWhiteIcon => Smileys.GetWhiteIcon(0.5 + Rating * 0.5);

        public Driver Subdriver
        {
            get => _subdriver;
            set => SetProperty(ref _subdriver, value);
        }

        /// <summary>
        /// Set when EvalViewModel builds the model, pointing back to the owning DriverModel.
        /// </summary>
        public DriverModel Parent
        {
            get => _parent;
            set => SetProperty(ref _parent, value);
        }
    }
}
