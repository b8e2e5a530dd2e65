using Obdedor.Helpers;
using Xamarin.Forms;

namespace Obdedor.Views
{
    /// <summary>
    /// A subdriver's name; tapped, it expands into five smileys, and picking one sets Rating
    /// (-1 to 1) and RatingSet and closes it again.
    /// </summary>
    public class SubdriverRatingPicker : ContentView
    {
        // From the saddest smiley to the happiest; the smiley scale maps -1..1 onto 0..1.
        private static readonly double[] Ratings = { -1, -0.5, 0, 0.5, 1 };

        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(SubdriverRatingPicker), null,
                propertyChanged: (b, o, n) => ((SubdriverRatingPicker)b)._header.Text = (string)n);

        public static readonly BindableProperty RatingProperty =
            BindableProperty.Create(nameof(Rating), typeof(double), typeof(SubdriverRatingPicker), 0d, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((SubdriverRatingPicker)b).ShowRating());

        public static readonly BindableProperty RatingSetProperty =
            BindableProperty.Create(nameof(RatingSet), typeof(bool), typeof(SubdriverRatingPicker), false, BindingMode.TwoWay,
                propertyChanged: (b, o, n) => ((SubdriverRatingPicker)b).ShowRating());

        public static readonly BindableProperty ExpandedProperty =
            BindableProperty.Create(nameof(Expanded), typeof(bool), typeof(SubdriverRatingPicker), false,
                propertyChanged: (b, o, n) => ((SubdriverRatingPicker)b)._options.IsVisible = (bool)n);

        private readonly RectangularButton _header;
        private readonly StackLayout _options;

        public SubdriverRatingPicker()
        {
            // Tapping the name opens or closes the smileys; the picked one shows beside the name.
            _header = new RectangularButton
            {
                TextAlignment = TextAlignment.Start,
                BackgroundColor = Color.Transparent,
                TextColor = (Color)Application.Current.Resources["DarkGray"],
                ContentLayout = new Button.ButtonContentLayout(Button.ButtonContentLayout.ImagePosition.Right, 10),
                Command = new Command(() => Expanded = !Expanded)
            };

            _options = new StackLayout { Orientation = StackOrientation.Horizontal, IsVisible = false };
            for (var i = 0; i < Ratings.Length; i++)
            {
                var rating = Ratings[i];
                // Numbered 1 to 5 beside the smiley, so each choice can also be told by its text.
                _options.Children.Add(new Button
                {
                    Text = (i + 1).ToString(),
                    ImageSource = Smileys.GetColorIcon(0.5 + rating * 0.5),
                    BackgroundColor = Color.Transparent,
                    TextColor = (Color)Application.Current.Resources["DarkGray"],
                    HorizontalOptions = LayoutOptions.FillAndExpand,
                    Command = new Command(() => Pick(rating))
                });
            }

            Content = new StackLayout { Spacing = 0, Children = { _header, _options } };
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public double Rating
        {
            get => (double)GetValue(RatingProperty);
            set => SetValue(RatingProperty, value);
        }

        public bool RatingSet
        {
            get => (bool)GetValue(RatingSetProperty);
            set => SetValue(RatingSetProperty, value);
        }

        /// <summary>
        /// Whether the smileys are shown; DriverElaborationView keeps at most one picker open.
        /// </summary>
        public bool Expanded
        {
            get => (bool)GetValue(ExpandedProperty);
            set => SetValue(ExpandedProperty, value);
        }

        private void Pick(double rating)
        {
            // Rating first, so the model's rating is in place when RatingSet counts it in.
            Rating = rating;
            RatingSet = true;
            Expanded = false;
        }

        private void ShowRating()
        {
            _header.ImageSource = RatingSet ? (ImageSource)Smileys.GetColorIcon(0.5 + Rating * 0.5) : null;
        }
    }
}
