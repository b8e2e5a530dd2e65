// Stand-in for Xamarin.Forms.Platform.Android's ViewRenderer<TView, TNativeView> and ViewRenderer: a renderer whose native control fills it.
using System.ComponentModel;
using Android.Content;
using AView = Android.Views.View;

namespace Xamarin.Forms.Platform.Android
{
    public class ViewRenderer<TView, TNativeView> : VisualElementRenderer<TView> where TView : View where TNativeView : AView
    {
        public ViewRenderer(Context context) : base(context)
        {
        }

        public TNativeView Control { get; private set; }

        protected void SetNativeControl(TNativeView control)
        {
            if (Control != null)
            {
                RemoveView(Control);
            }
            Control = control;
            Control.Enabled = Element.IsEnabled;
            AddView(control);
            Control.Layout(0, 0, Width, Height);
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);
            if (e.PropertyName == VisualElement.IsEnabledProperty.PropertyName && Control != null)
            {
                Control.Enabled = Element.IsEnabled;
            }
        }

        protected override void OnLayout(bool changed, int left, int top, int right, int bottom) => Control?.Layout(0, 0, right - left, bottom - top);
    }

    public class ViewRenderer : ViewRenderer<View, AView>
    {
        public ViewRenderer(Context context) : base(context)
        {
        }
    }
}
