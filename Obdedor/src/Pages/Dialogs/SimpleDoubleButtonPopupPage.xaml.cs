using System;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Obdedor.Pages.Dialogs
{
    /// <summary>
    /// A question with two buttons: the left one only closes it, the right one closes it and
    /// runs RightAction.
    /// </summary>
    public partial class SimpleDoubleButtonPopupPage : PopupPage
    {
        public SimpleDoubleButtonPopupPage()
        {
            InitializeComponent();
        }

        public string PopupTitle
        {
            get => TitleLabel.Text;
            set => TitleLabel.Text = value;
        }

        public string PopupBody
        {
            get => BodyLabel.Text;
            set => BodyLabel.Text = value;
        }

        public string LeftActionText
        {
            get => LeftButton.Text;
            set => LeftButton.Text = value;
        }

        public string RightActionText
        {
            get => RightButton.Text;
            set => RightButton.Text = value;
        }

        public Color RightActionColor
        {
            get => RightButton.BackgroundColor;
            set => RightButton.BackgroundColor = value;
        }

        public Action RightAction { get; set; }

        private void OnLeftClicked(object sender, EventArgs e)
        {
            Navigation.PopPopupAsync();
        }

        private async void OnRightClicked(object sender, EventArgs e)
        {
            // Closed first, so a page the action opens is not covered by this popup.
            await Navigation.PopPopupAsync();
            RightAction?.Invoke();
        }
    }
}
