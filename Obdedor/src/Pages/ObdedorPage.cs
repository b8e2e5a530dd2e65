using System;
using System.Collections.Generic;
using System.Linq;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Obdedor.Resources;
using Obdedor.Utils;
using Obdedor.Helpers;

namespace Obdedor.Pages
{
    // Common page with feedback button in toolbar
    public abstract class ObdedorPage : ContentPage
    {
        abstract public string BarColor { get; }

        /// <summary>
        /// Created once per page so the same instance can be found and removed in OnAppearing.
        /// </summary>
        private readonly ToolbarItem _feedbackItem;

        public ObdedorPage()
        {
            _feedbackItem = new ToolbarItem(AppResources.FeedbackCapitalized, "",
                () => DependencyService.Get<IPlatformMethods>().InvokeDravavex());
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            RefreshBarColor();

            // Removing before re-adding keeps the shared item from appearing twice when the page
            // reappears, and lets a change to the Dravavex setting take effect on the next
            // appearance.
            if (ToolbarItems.Contains(_feedbackItem)) ToolbarItems.Remove(_feedbackItem);
            if (Settings.DravavexEnabled) ToolbarItems.Add(_feedbackItem);
        }

        protected void RefreshBarColor()
        {
            MessagingCenter.Send<object>(this, "BarColorChange");
        }
    }
}
