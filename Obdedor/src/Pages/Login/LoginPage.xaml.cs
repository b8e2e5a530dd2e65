/*
 * Drives a two-slide login screen: one slide logs in and the other requests a password reset. Each
 * slide shows only its own action button, and pressing Completed moves focus along the entries,
 * running that slide's command if it can execute. LoginViewModel holds the entered values and a
 * busy flag, prefilled from Settings, and refreshes both commands' CanExecute on every property
 * change. A successful login clears the password and sends "MainPageChange", and errors are sent
 * as "DisplayException". A "PwReset" message returns the page to the login slide and shows a
 * confirmation popup.
 */
using System;
using Rg.Plugins.Popup.Pages;
using Obdedor.Utils;
using Obdedor.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Obdedor.Resources;
using System.Windows.Input;
using Obdedor.Helpers;
using Obdedor.Api;

namespace Obdedor.Pages.Login
{
    public partial class LoginPage : ContentPage
    {
        public LoginPage()
        {
            InitializeComponent();

            BindingContext = new LoginViewModel();

            // The feedback toolbar item exists only when this setting is on when the page is
            // built.
            if (Settings.DravavexEnabled)
            {
                ToolbarItem item = new ToolbarItem(AppResources.FeedbackCapitalized, "", () =>
                {
                    DependencyService.Get<IPlatformMethods>().InvokeDravavex();
                }, ToolbarItemOrder.Default, 0);
                ToolbarItems.Add(item);
            }

            // The sender and event arguments are not used, so passing null is enough.
            FocusLogin(null, null);

            OrganizationEntry.Completed += (s, e) =>
            {
                EmailEntry.Focus();
            };

            EmailEntry.Completed += (s, e) =>
            {
                PasswordEntry.Focus();
            };

            PasswordEntry.Completed += (s, e) =>
            {
                // Checking CanExecute first keeps Enter from logging in while busy or while a
                // required field is empty.
                if (LoginButton.Command.CanExecute(null))
                {
                    LoginButton.Command.Execute(null);
                }
            };

            PasswordOrganizationEntry.Completed += (s, e) =>
            {
                PasswordEmailEntry.Focus();
            };

            PasswordEmailEntry.Completed += (s, e) =>
            {
                if (PasswordResetButton.Command.CanExecute(null))
                {
                    PasswordResetButton.Command.Execute(null);
                }
            };

            // Catches password reset message.
            MessagingCenter.Subscribe<ObdedorApi>(this, "PwReset", (s) =>
            {
                FocusLogin(null, null);
                MessagingCenter.Send<object, PopupPage>(this, "ShowPopup", new Dialogs.SimpleSingleButtonPopupPage
                {
                    PopupTitle = AppResources.EmailSent,
                    PopupBody = AppResources.PasswordMailPopupMessage,
                    ActionText = AppResources.OKCapitalized,
                });
            });
        }

        ~LoginPage()
        {
            //unsubscribe from the message center.
            MessagingCenter.Unsubscribe<ObdedorApi>(this, "PwReset");
        }

        /// <summary>
        /// Switches to the login slide and its button. Focus goes to the first empty field among
        /// organization and email, and to the password when both are filled.
        /// </summary>
        void FocusLogin(object sender, EventArgs e)
        {
            LoginAndResetLayout.CurrentSlide = 0;
            PasswordResetButton.IsVisible = false;
            LoginButton.IsVisible = true;

            if (string.IsNullOrEmpty(OrganizationEntry.Text))
            {
                OrganizationEntry.Focus();
            }
            else if (string.IsNullOrEmpty(EmailEntry.Text))
            {
                EmailEntry.Focus();
            }
            else
            {
                PasswordEntry.Focus();
            }
        }

        /// <summary>
        /// Switches to the reset slide, which has no password field. Focus goes to organization
        /// when it is empty, and to email otherwise.
        /// </summary>
        void FocusPasswordReset(object sender, EventArgs e)
        {
            LoginAndResetLayout.CurrentSlide = 1;
            LoginButton.IsVisible = false;
            PasswordResetButton.IsVisible = true;

            if (string.IsNullOrEmpty(PasswordOrganizationEntry.Text))
            {
                PasswordOrganizationEntry.Focus();
            }
            else
            {
                PasswordEmailEntry.Focus();
            }
        }

        void FocusRegister(object sender, EventArgs e)
        {
            // Show that registration is not available.
            MessagingCenter.Send<object, PopupPage>(this, "ShowPopup", new Dialogs.SimpleSingleButtonPopupPage
            {
                PopupTitle = AppResources.NotAvailable,
                PopupBody = AppResources.RegisterPopupMessage,
                ActionText = AppResources.DoneCapitalized,
            });
        }
    }

    /// <summary>
    /// Backs both slides. Organization and Email are shared by the login and reset commands.
    /// </summary>
    class LoginViewModel : ObdedorViewModel
    {
        private string _email;
        private bool _isBusy;
        private string _organization;
        private string _password;

        public LoginViewModel()
        {
            // Login trims the organization and lowercases it, trims the email, and sends the
            // password unchanged. On failure it clears busy and keeps the password; on success it
            // clears the password. Login requires a non-blank organization and email but only a
            // non-empty password, so a password of spaces is accepted.
            LoginCommand = new Command(async () =>
            {
                IsBusy = true;
                try
                {
                    await App.Api.LogInAsync(Organization.Trim().ToLower(), Email.Trim(), Password);
                }
                catch (Exception ex)
                {
                    MessagingCenter.Send<object, Exception>(this, "DisplayException", ex);
                    IsBusy = false;
                    return;
                }
                IsBusy = false;
                Password = "";
                MessagingCenter.Send<object>(this, "MainPageChange");
            }, () => !IsBusy && !string.IsNullOrWhiteSpace(Organization) && !string.IsNullOrWhiteSpace(Email) && !string.IsNullOrEmpty(Password));

            PasswordResetCommand = new Command(async () =>
            {
                IsBusy = true;
                try
                {
                    // Organization and email are passed as entered, without the trimming and
                    // lowercasing that login applies.
                    await App.Api.ResetPasswordAsync(Organization, Email);
                }
                catch (Exception ex)
                {
                    MessagingCenter.Send<object, Exception>(this, "DisplayException", ex);
                }
                // Busy is cleared whether or not the reset call threw.
                IsBusy = false;
            }, () => !IsBusy && !string.IsNullOrWhiteSpace(Organization) && !string.IsNullOrWhiteSpace(Email));

            // Null settings become empty strings, so the entries and later Trim calls get a
            // string.
            Organization = Settings.Organization ?? "";
            Email = Settings.UserName ?? "";
            Password = "";

            // Subscribed after the initial values are set, so those assignments do not trigger a
            // refresh. From then on, every change, including IsBusy, re-evaluates both commands,
            // which disables them while a call is running.
            PropertyChanged += (sender, args) =>
            {
                RefreshCanExecutes();
            };
        }

        public ICommand LoginCommand { protected set; get; }
        public ICommand PasswordResetCommand { protected set; get; }

        public string Organization { set { SetProperty(ref _organization, value); } get { return _organization; } }
        public string Email { set { SetProperty(ref _email, value); } get { return _email; } }
        public string Password { set { SetProperty(ref _password, value); } get { return _password; } }
        public bool IsBusy { set { SetProperty(ref _isBusy, value); } get { return _isBusy; } }

        /// <summary>
        /// The casts hold because the constructor always assigns Command instances.
        /// </summary>
        void RefreshCanExecutes()
        {
            ((Command)LoginCommand).ChangeCanExecute();
            ((Command)PasswordResetCommand).ChangeCanExecute();
        }
    }
}
