// Stand-in for Xamarin.Forms.Platform.Android's VisualElementRenderer<T>: the native view group of an element, which follows its bounds, background and enabled state.
using System;
using System.ComponentModel;
using Android.Content;
using Android.Views;

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>
    /// This stub's class is concrete and derives from ViewGroup; the Xamarin.Forms class is
    /// abstract and derives from FormsViewGroup.
    /// </summary>
    public class VisualElementRenderer<TElement> : ViewGroup, IVisualElementRenderer where TElement : VisualElement
    {
        public VisualElementRenderer(Context context) : base(context)
        {
        }

        public TElement Element { get; private set; }

        VisualElement IVisualElementRenderer.Element => Element;

        global::Android.Views.View IVisualElementRenderer.View => this;

        public void SetElement(VisualElement element)
        {
            var oldElement = Element;
            if (oldElement != null)
            {
                oldElement.PropertyChanged -= OnElementPropertyChanged;
                oldElement.PropertyChanged -= OnBoundsChanged;
            }
            // A null element or one of another type fails here with a NullReferenceException or an
            // InvalidCastException; the Xamarin.Forms method throws an ArgumentException instead.
            Element = (TElement)element;
            Element.PropertyChanged += OnElementPropertyChanged;
            // Kept apart from OnElementPropertyChanged, so the layout follows even where an override skips the base.
            Element.PropertyChanged += OnBoundsChanged;
            OnElementChanged(new ElementChangedEventArgs<TElement>(oldElement, Element));
            UpdateLayout();
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<TElement> e)
        {
            UpdateBackgroundColor();
            Enabled = Element.IsEnabled;
        }

        protected virtual void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == VisualElement.BackgroundColorProperty.PropertyName)
            {
                UpdateBackgroundColor();
            }
            else if (e.PropertyName == VisualElement.IsEnabledProperty.PropertyName)
            {
                Enabled = Element.IsEnabled;
            }
        }

        protected virtual void UpdateBackgroundColor()
        {
            if (Element.BackgroundColor.IsDefault)
            {
                Background = null;
            }
            else
            {
                SetBackgroundColor(Element.BackgroundColor.ToAndroid());
            }
        }

        private void OnBoundsChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == VisualElement.XProperty.PropertyName || e.PropertyName == VisualElement.YProperty.PropertyName
                || e.PropertyName == VisualElement.WidthProperty.PropertyName || e.PropertyName == VisualElement.HeightProperty.PropertyName)
            {
                UpdateLayout();
            }
        }

        /// <summary>
        /// The element's bounds (in dp, within its parent) in the screen's pixels.
        /// </summary>
        private void UpdateLayout()
        {
            var density = Resources.DisplayMetrics.Density;
            var bounds = Element.Bounds;
            Layout((int)(bounds.X * density), (int)(bounds.Y * density),
                (int)((bounds.X + Math.Max(0, bounds.Width)) * density), (int)((bounds.Y + Math.Max(0, bounds.Height)) * density));
        }
    }
}
