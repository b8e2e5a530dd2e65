using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Obdedor.Views
{
    /// <summary>
    /// Shows one of its slides at a time. Slides are its children, declared in XAML or added
    /// from C#; they share one cell and only CurrentSlide is visible.
    /// </summary>
    public class SlidingLayout : Grid
    {
        public static readonly BindableProperty CurrentSlideProperty =
            BindableProperty.Create(nameof(CurrentSlide), typeof(int), typeof(SlidingLayout), 0,
                propertyChanged: (b, o, n) => ((SlidingLayout)b).ShowCurrentSlide());

        private Action _onDone;

        public IList<View> Slides => Children;

        public int CurrentSlide
        {
            get => (int)GetValue(CurrentSlideProperty);
            set
            {
                // Moving past the last slide finishes the slides instead of showing one.
                if (value >= Slides.Count)
                {
                    _onDone?.Invoke();
                    return;
                }
                SetValue(CurrentSlideProperty, Math.Max(0, value));
            }
        }

        /// <summary>
        /// The action runs when CurrentSlide moves past the last slide.
        /// </summary>
        public void OnDone(Action action)
        {
            _onDone = action;
        }

        protected override void OnChildAdded(Element child)
        {
            base.OnChildAdded(child);
            ShowCurrentSlide();
        }

        private void ShowCurrentSlide()
        {
            for (int i = 0; i < Slides.Count; i++)
            {
                Slides[i].IsVisible = i == CurrentSlide;
            }
        }
    }
}
