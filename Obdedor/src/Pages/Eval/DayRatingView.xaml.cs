/*
 * Draws a vertical rating scale that follows an EvalViewModel. The constructor builds one grid row
 * and one label for each whole value from the slider's Min to its Max. A drag sets ExactRating to
 * a value from 1 to 10, and the view model's change notifications then resize the filled
 * background and recolor the labels. Both updates also run on every size allocation, and they do
 * nothing until a binding context is set.
 */
using System;
using System.Collections.Generic;
using Obdedor.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obdedor.Pages.Eval
{
    public partial class DayRatingView : ContentView
    {
        private readonly List<Label> _numericalScaleLabels;

        private EvalViewModel _viewModel;

        public DayRatingView()
        {
            InitializeComponent();

            // Half-height rows above and below the value rows keep the end labels inside the grid;
            // with Min 1 and Max 10, the ten full rows are rows 1 to 10.
            NumericalScale.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.5, GridUnitType.Star) });
            for (var i = 0; i <= EvalSlider.Max - EvalSlider.Min; i++)
            {
                NumericalScale.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            }
            NumericalScale.RowDefinitions.Add(new RowDefinition { Height = new GridLength(0.5, GridUnitType.Star) });
            
            _numericalScaleLabels = new List<Label>();
            // Labels are built from the highest value down, and value i goes to row (Max - i) + 1,
            // so Max sits at the top.
            for (var i = (int)EvalSlider.Max; i >= EvalSlider.Min; i--)
            {
                var label = new Label
                {
                    Text = i.ToString(),
                    FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                    Margin = new Thickness(10, 0, 0, 0),
                    VerticalOptions = LayoutOptions.CenterAndExpand,
                };
                _numericalScaleLabels.Add(label);
                NumericalScale.Children.Add(label, 0, (int)(EvalSlider.Max - i) + 1);
            }
            // Reversing gives ascending order, so index 0 holds Min and a rating offset indexes
            // the list directly.
            _numericalScaleLabels.Reverse();
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            // Both updates read measured heights, so they are recomputed after each layout.
            UpdateViewForExactRating();
            UpdateViewForRoundedRating();
        }

        private void Initialize()
        {
            if (_viewModel != null)
                _viewModel.PropertyChanged -= Vm_PropertyChanged;
            _viewModel = (EvalViewModel) BindingContext;
            _viewModel.PropertyChanged += Vm_PropertyChanged;
            UpdateViewForExactRating();
            UpdateViewForRoundedRating();
        }

        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            Initialize();
        }

        private void Vm_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(_viewModel.ExactRating):
                    UpdateViewForExactRating();
                    break;
                case nameof(_viewModel.Rating):
                    UpdateViewForRoundedRating();
                    break;
            }
        }

        private void Handle_Movement(object sender, double e)
        {
            // Positions map linearly so that e = B gives 1 and e = A gives 10. With a Hitbox of
            // 500 and a slider 400 tall and 40 wide, d = 70, A = 70 and B = 430, so e = 250 gives
            // 1 + 9/(-360) * (-180) = 5.5.
            var d = (Hitbox.Height - EvalSlider.Height + EvalSlider.Width) / 2;

            var A = d;
            var B = Hitbox.Height - d;

            var x = 1 + (9 / (A - B) * (e - B));
            
            _viewModel.ExactRating = Math.Max(1, Math.Min(10, x));
        }

        private void UpdateViewForExactRating()
        {
            if (_viewModel == null) return;

            // With a container of 600, a slider 400 by 40, Min 1, Max 10 and Value 5.5, the height
            // is 60 + 20 + 360 * 0.5 = 260.
            var computationRatio = (EvalSlider.Value - EvalSlider.Min) / (EvalSlider.Max - EvalSlider.Min);
            var sliderRadius = EvalSlider.Width / 2;

            // Height is the only absolute value, so bounds (1, 1, 1, height) pin a full-width fill
            // to the bottom edge.
            AbsoluteLayout.SetLayoutFlags(FillingBackground,
                AbsoluteLayoutFlags.XProportional | AbsoluteLayoutFlags.YProportional | AbsoluteLayoutFlags.WidthProportional);
            const double offset = 0.1;
            var origin = (RatingContainer.Height) * offset;
            var length = EvalSlider.Height - sliderRadius * 2;
            var height = origin + sliderRadius + length * computationRatio;
            
            height = Math.Round(height);

            AbsoluteLayout.SetLayoutBounds(FillingBackground, new Rectangle(1, 1, 1, height));
        }

        private void UpdateViewForRoundedRating()
        {
            if (_viewModel == null) return;

            // With Min 1 and Rating 4, i is 3, so the labels at indices 0 to 3 (values 1 to 4)
            // become light and the rest dark.
            var i = (int)(_viewModel.Rating - EvalSlider.Min);
            for (var j = 0; j < _numericalScaleLabels.Count; j++)
            {
                _numericalScaleLabels[j].TextColor = j <= i ? 
                    (Color)Application.Current.Resources["LightGray"] : 
                    (Color)Application.Current.Resources["DarkGray"];
            }
        }
    }
}
