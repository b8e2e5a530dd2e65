// Stand-in for Xamarin.Forms.Platform.Android's IVisualElementRenderer and ElementChangedEventArgs: what the platform asks of a renderer.
using System;
using Xamarin.Forms;
using AView = Android.Views.View;

namespace Xamarin.Forms.Platform.Android
{
    /// <summary>
    /// Only three members here; the Xamarin.Forms interface also has ElementChanged and
    /// GetDesiredSize.
    /// </summary>
    public interface IVisualElementRenderer : IRegisterable
    {
        VisualElement Element { get; }

        AView View { get; }

        void SetElement(VisualElement element);
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }

        public TElement NewElement { get; }
    }
}
