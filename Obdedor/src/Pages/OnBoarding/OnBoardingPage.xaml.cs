/*
 * Hosts the intro slides and binds them to an OnBoardingViewModel. Each time the page appears it
 * loads the personalized text, and it sends MainPageChange once the sliding layout reports it is
 * done.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Obdedor.Helpers;
using Obdedor.Resources;
using Obdedor.Utils;

namespace Obdedor.Pages.OnBoarding
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OnBoardingPage : ContentPage
    {
        public OnBoardingPage()
        {
            InitializeComponent();
            BindingContext = new OnBoardingViewModel();
            // The setting is read only here, so changing it later does not add or remove the
            // feedback item on this page.
            if (Settings.DravavexEnabled)
            {
                var feedbackItem = new ToolbarItem(AppResources.FeedbackCapitalized, "",
                    () => DependencyService.Get<IPlatformMethods>().InvokeDravavex());
                ToolbarItems.Add(feedbackItem);
            }

            SlidingLayout.OnDone(() => MessagingCenter.Send<object>(this, "MainPageChange"));
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();

            await (BindingContext as OnBoardingViewModel).InitAsync();
        }

        /// <summary>
        /// The first tap changes the button from its initial Accept label to Next, and every tap
        /// advances one slide.
        /// </summary>
        private void OnNextClicked(object sender, EventArgs e)
        {
            (base.BindingContext as OnBoardingViewModel).ButtonText = AppResources.NextCapitalized;
            SlidingLayout.CurrentSlide++;
        }
    }
}
