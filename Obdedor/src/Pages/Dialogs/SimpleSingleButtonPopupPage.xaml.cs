/*
 * A popup with a title, a body and one button; each property reads and writes its XAML control
 * directly, so it can be set in an object initializer once the constructor has built the controls.
 */
using System;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;

namespace Obdedor.Pages.Dialogs
{
    /// <summary>
    /// A message with one button that closes it.
    /// </summary>
    public partial class SimpleSingleButtonPopupPage : PopupPage
    {
        public SimpleSingleButtonPopupPage()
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

        public string ActionText
        {
            get => ActionButton.Text;
            set => ActionButton.Text = value;
        }

        /// <summary>
        /// The pop is not awaited, since nothing runs after it.
        /// </summary>
        private void OnActionClicked(object sender, EventArgs e)
        {
            Navigation.PopPopupAsync();
        }
    }
}
