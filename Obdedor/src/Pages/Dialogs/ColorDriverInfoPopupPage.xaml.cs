/*
 * Shows a popup bound to one Driver and closes it when the close handler runs.
 */
using System;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Xaml;
using Obdedor.Models;

namespace Obdedor.Pages.Dialogs
{	
	public partial class ColorDriverInfoPopupPage : PopupPage
    {
        public ColorDriverInfoPopupPage(Driver driver)
		{
			InitializeComponent ();
			// XAML bindings on this page resolve against the passed driver.
			BindingContext = driver;
        }

        void CloseClicked(object sender, System.EventArgs e) {
            Navigation.PopPopupAsync();
        }
    }
}
