/*
 * Shows an exception's message with two caller-labelled buttons. Both handlers go through Close,
 * which pops the popup first and only then passes the choice to Callback, so the callback runs
 * with the popup already off the stack.
 */
using System;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;

namespace Obdedor.Pages.Dialogs
{
    /// <summary>
    /// Shows an exception's message with two choices; Callback gets true for the confirm one.
    /// </summary>
    public partial class ErrorPopupPage : PopupPage
    {
        public ErrorPopupPage(Exception exception, string confirmText, string otherText)
        {
            InitializeComponent();
            MessageLabel.Text = exception.Message;
            ConfirmButton.Text = confirmText;
            OtherButton.Text = otherText;
        }

        /// <summary>
        /// Set after construction; if it is left null, the popup still closes and the choice is
        /// dropped.
        /// </summary>
        public Action<bool> Callback { get; set; }

        private void OnConfirmClicked(object sender, EventArgs e)
        {
            Close(true);
        }

        private void OnOtherClicked(object sender, EventArgs e)
        {
            Close(false);
        }

        private async void Close(bool confirm)
        {
            await Navigation.PopPopupAsync();
            Callback?.Invoke(confirm);
        }
    }
}
