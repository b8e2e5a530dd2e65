/*
 * Shows one driver's detail page. The constructor creates a view model for the driver and date and
 * binds the page to it. It re-renders the step chart whenever the view model reports a new
 * ChartColumns value, and only then loads the data. Size handlers keep the radar layout square and
 * size the percentage clock from the page width. The clock's three colours come from app resources
 * named after the driver's colour, and a radar tooltip is offered when the page appears.
 */
using System;
using Obdedor.Models;
using Obdedor.Resources;
using Obdedor.Tooltips;
using Obdedor.Views;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace Obdedor.Pages.DriverDetail
{
    public partial class DriverDetailPage: ObdedorPage
    {
        private readonly Driver _driver;
        private readonly DriverDetailViewModel _viewModel;

        public DriverDetailPage(Driver driver, DateTime selectedDate)
        {
            InitializeComponent();
            _driver = driver;
            // Split() with no arguments splits on every whitespace character and keeps empty
            // entries, so rejoining with spaces turns each tab or newline into one space:
            // "Ann\tLee" becomes "ANN LEE".
            Title = string.Join(" ", driver.Name.ToUpper().Split());
            BindingContext = _viewModel = new DriverDetailViewModel(_driver, selectedDate);
            // Subscribed before LoadData so that a ChartColumns change raised while loading still
            // renders the chart.
            _viewModel.PropertyChanged += (sender, e) =>
            {
                switch (e.PropertyName)
                {
                    case "ChartColumns":
                        RenderChartData();
                        break;
                }
            };
            _viewModel.LoadData();

            RadarLayout.SizeChanged += (sender, e) =>
            {
                // hack to make a square
                RadarLayout.HeightRequest = RadarLayout.Width;
            };

            // Needs resources keyed by the driver's colour and by that key with the Lighter and
            // Darker suffixes; the resource indexer throws on a missing key.
            AnalogPercentageClock.ColorIntervals = new Color[] { (Color)App.Current.Resources[$"{driver.Color}Lighter"], (Color)App.Current.Resources[driver.Color], (Color)App.Current.Resources[$"{driver.Color}Darker"] };
            // Sized from the page's Width, not the clock's own, at a 2:1 ratio: a 400-wide page
            // gives a 200 by 100 clock.
            AnalogPercentageClock.SizeChanged += (sender, e) =>
            {
                AnalogPercentageClock.WidthRequest = Width * 0.5;
                AnalogPercentageClock.HeightRequest = Width * 0.25;
            };
        }

        public override string BarColor => _driver.Color;

        /// <summary>
        /// Builds one label cell per column and collects the column values in the same order, so
        /// label i sits over value i in the chart. A null or empty column list leaves the chart and
        /// labels untouched.
        /// </summary>
        private void RenderChartData()
        {
            if (_viewModel.ChartColumns == null || _viewModel.ChartColumns.Count == 0)
            {
                return;
            }

            double[] stepValues = new double[_viewModel.ChartColumns.Count];

            for (int i = 0; i < _viewModel.ChartColumns.Count; i++)
            {
                var chartColumn = _viewModel.ChartColumns[i];
                stepValues[i] = chartColumn.Value;

                ContentView colorContainer = new ContentView
                {
                    VerticalOptions = LayoutOptions.Fill,
                    BackgroundColor = chartColumn.Active ? (Color)App.Current.Resources["Green"] : Color.Transparent,
                    WidthRequest = 30
                };

                Label label = new Label
                {
                    HorizontalOptions = LayoutOptions.Center,
                    VerticalOptions = LayoutOptions.Center,
                    Style = (Style)App.Current.Resources["Body"],
                    TextColor = chartColumn.Active ? (Color)App.Current.Resources["White"] : (Color)App.Current.Resources["Green"],
                    Text = chartColumn.Label
                };
                colorContainer.Content = label;
                ChartLabels.Children.Add(colorContainer);
            }
            Chart.Data = stepValues;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // A single bottom-arrow tooltip for the radar is passed under the key
            // DriverDetailFirstTime.
            TooltipService.ShowOnce("DriverDetailFirstTime", new TooltipData[] {
                new TooltipData {
                    Title = AppResources.DetailRadarTooltip,
                    Location = new Point(0.5, 0.22),
                    Width = 0.8,
                    ArrowType = ArrowType.Bottom
                }
            });
        }
    }
}
