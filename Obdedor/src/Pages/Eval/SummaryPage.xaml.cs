/*
 * Shows the day summary of an existing evaluation through a DaySummaryViewModel. Done returns
 * home, and Reset asks for confirmation before resetting. Both leave the page by sending the
 * NavigateHome message.
 */
using System;
using System.ComponentModel;
using Rg.Plugins.Popup.Pages;
using Obdedor.Models;
using Obdedor.Pages.Dialogs;
using Obdedor.Resources;
using Xamarin.Forms;

namespace Obdedor.Pages.Eval
{
    public partial class SummaryPage : ObdedorPage
    {
        readonly DaySummaryViewModel _viewModel;

        public SummaryPage(Evaluation eval)
        {
            _viewModel = new DaySummaryViewModel(eval);
            BindingContext = _viewModel;
            _viewModel.PropertyChanged += ViewModel_PropertyChanged;

            InitializeComponent();

            // SummaryView exists only after InitializeComponent, so its binding is set here.
            SummaryView.BindingContext = _viewModel;
        }
        public override string BarColor => "Red";

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        private void OnDoneClicked(object sender, EventArgs e)
        {
            MessagingCenter.Send<object>(this, "NavigateHome");
        }

        void OnResetClicked(object sender, EventArgs e)
        {
            // Only the Yes button carries an action: it resets through the view model, then goes
            // home. The popup itself is handed to whatever listens for ShowPopup.
            var doubleButtonPopup = new SimpleDoubleButtonPopupPage
            {
                PopupTitle = AppResources.Warning,
                PopupBody = AppResources.EvalDeletePopupMessage,
                RightActionText = AppResources.YesCapitalized,
                RightActionColor = (Color)Xamarin.Forms.Application.Current.Resources["Red"],
                LeftActionText = AppResources.NoCapitalized,
                RightAction = () =>
                {
                    _viewModel.Reset();
                    MessagingCenter.Send<object>(this, "NavigateHome");
                }
            };

            MessagingCenter.Send<object, PopupPage>(this, "ShowPopup", doubleButtonPopup);
        }
    }
}
