// Stand-in for CarouselView.FormsPlugin's CarouselViewControl: shows the view at Position of ItemsSource.
using System.Collections;
using Xamarin.Forms;

namespace CarouselView.FormsPlugin.Abstractions
{
    public class CarouselViewControl : ContentView
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IList), typeof(CarouselViewControl), null);

        public static readonly BindableProperty PositionProperty =
            BindableProperty.Create(nameof(Position), typeof(int), typeof(CarouselViewControl), 0);

        /// <summary>
        /// The pages, each a View.
        /// </summary>
        public IList ItemsSource
        {
            get => (IList)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public int Position
        {
            get => (int)GetValue(PositionProperty);
            set => SetValue(PositionProperty, value);
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            // The page is shown before the change is announced, so listeners see it in place.
            if (propertyName == nameof(ItemsSource) || propertyName == nameof(Position))
            {
                // Only the page at Position is in the tree; a position outside the pages shows none.
                var items = ItemsSource;
                Content = items != null && Position >= 0 && Position < items.Count ? (View)items[Position] : null;
            }

            base.OnPropertyChanged(propertyName);
        }
    }
}
