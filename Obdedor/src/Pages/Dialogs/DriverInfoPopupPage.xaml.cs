/*
 * Presents one Driver's details in a popup page and removes the topmost popup from the navigation
 * stack when the close handler fires.
 */
using System;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Obdedor.Models;
using Xamarin.Forms.Xaml;

namespace Obdedor.Pages.Dialogs
{	
    public partial class DriverInfoPopupPage : PopupPage
    {
        public DriverInfoPopupPage(Driver driver)
        {
            InitializeComponent();
            // The page's XAML bindings read from this driver.
            BindingContext = driver;
        }

        void CloseClicked (object sender, System.EventArgs e)
        {
            Navigation.PopPopupAsync();
        }
    }
}
