using System;
using Xamarin.Forms;

namespace Obdedor.Views
{
    /// <summary>
    /// One 50-wide column per day, matching the home page's date and rating rows; each column's
    /// bar is as high as the day's rating (0..10) makes it.
    /// </summary>
    public class FreqGraph : StackLayout
    {
        public static readonly BindableProperty DataProperty =
            BindableProperty.Create(nameof(Data), typeof(double[]), typeof(FreqGraph), null,
                propertyChanged: (b, o, n) => ((FreqGraph)b).Render());

        public FreqGraph()
        {
            Orientation = StackOrientation.Horizontal;
            Spacing = 0;
        }

        public double[] Data
        {
            get => (double[])GetValue(DataProperty);
            set => SetValue(DataProperty, value);
        }

        private void Render()
        {
            Children.Clear();
            if (Data == null)
            {
                return;
            }

            foreach (var rating in Data)
            {
                var value = Math.Max(0, Math.Min(10, rating));
                // Star rows split the height in the rating's share, so no measured height is needed.
                var column = new Grid
                {
                    WidthRequest = 50,
                    RowSpacing = 0,
                    RowDefinitions =
                    {
                        new RowDefinition { Height = new GridLength(10 - value, GridUnitType.Star) },
                        new RowDefinition { Height = new GridLength(value, GridUnitType.Star) }
                    }
                };
                column.Children.Add(new BoxView
                {
                    WidthRequest = 28,
                    HorizontalOptions = LayoutOptions.Center,
                    Color = Color.White.MultiplyAlpha(0.3)
                }, 0, 1);
                Children.Add(column);
            }
        }
    }
}
