/*
 * Shows a day summary that switches between a work layout with a driver radar chart and an
 * alternate layout, depending on the bound view model's activity. A new binding context moves the
 * change subscription to the new view model and refreshes the view at once. After that, every
 * property change refreshes the view.
 */
using Obdedor.Constants;
using Obdedor.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obdedor.Pages.Eval
{
    public partial class DaySummaryView : ContentView
    {
        public DaySummaryView()
        {
            InitializeComponent();
            // Setting the height to the width on every size change keeps the radar area square.
            RadarLayout.SizeChanged += (sender, e) =>
            {
                RadarLayout.HeightRequest = RadarLayout.Width;
            };
        }

        private ObdedorViewModel _viewModel;

        private void Initialize()
        {
            // The view model it was bound to before stops updating it.
            if (_viewModel != null)
                _viewModel.PropertyChanged -= ViewModel_PropertyChanged;
            _viewModel = (ObdedorViewModel)BindingContext;
            _viewModel.PropertyChanged += ViewModel_PropertyChanged;
            UpdateView();
        }

        /// <summary>
        /// Any property change reruns the whole update, whatever property changed.
        /// </summary>
        private void ViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) => UpdateView();

        private void UpdateView()
        {
            // The activity comes from whichever of the two view model types is bound, and only
            // "work" shows the driver section.
            var activity = (BindingContext as EvalViewModel)?.Activity ??
                           (BindingContext as DaySummaryViewModel)?.Activity;
            if (activity == "work")
            {
                DriversLayout.IsVisible = true;
                WorkDay.IsVisible = true;
                ZvaDay.IsVisible = false;
                // The has-drivers label and the radar follow HasRatedDrivers, and the no-drivers
                // label shows its inverse.
                HasDriversLabel.IsVisible = (BindingContext as EvalViewModel)?.HasRatedDrivers ??
                                             ((DaySummaryViewModel) BindingContext).HasRatedDrivers;
                NoDriversLabel.IsVisible = !((BindingContext as EvalViewModel)?.HasRatedDrivers ??
                                              ((DaySummaryViewModel) BindingContext).HasRatedDrivers);
                RadarLayout.IsVisible = (BindingContext as EvalViewModel)?.HasRatedDrivers ??
                                        ((DaySummaryViewModel) BindingContext).HasRatedDrivers;
                RadarChart.Data = (BindingContext as EvalViewModel)?.RatingSummary ??
                                  ((DaySummaryViewModel) BindingContext).RatingSummary;
            }
            else
            {
                // Other activities hide the work sections and show ZvaDay, while the driver labels
                // and the chart keep their last state.
                DriversLayout.IsVisible = false;
                WorkDay.IsVisible = false;
                ZvaDay.IsVisible = true;
            }
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            Initialize();
        }
    }
}
