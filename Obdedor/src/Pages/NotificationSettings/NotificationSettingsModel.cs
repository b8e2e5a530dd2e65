/*
 * Loads the signed-in user and maps their notification settings into bindable properties: a list
 * of day rows, a list of reminder rows, an out-of-office toggle with a date, and a general flag.
 * GetUpdatedUserModel writes the edited values back into the same User object that InitAsync
 * loaded and returns it, so InitAsync must have succeeded first. FeedbackEnabled is read from
 * local settings and is not written back to the user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;

using Xamarin.Forms;

using Rg.Plugins.Popup.Pages;

using Obdedor.Models;
using Obdedor.Pages.Dialogs;
using Obdedor.Resources;

namespace Obdedor.Pages.NotificationSettings
{
    class NotificationSettingsModel : ObdedorViewModel
    {
        public NotificationSettingsModel()
        {
            FeedbackInfoCommand = new Command(() => MessagingCenter.Send<object, PopupPage>(this, "ShowPopup", new SimpleSingleButtonPopupPage()
            {
                PopupTitle = AppResources.OBDEDORFeedback,
                PopupBody = AppResources.ObdedorFeedbackInfoPopupMessage,
                ActionText = AppResources.DoneCapitalized
            }));
        }

        /// <summary>
        /// Index i of User.work_days maps to entry i here, so the first work-day entry is labelled
        /// Monday; more than seven entries would index past the end of this array.
        /// </summary>
        private readonly string[] _dayNames = new[] {
            AppResources.Monday,
            AppResources.Tuesday,
            AppResources.Wednesday,
            AppResources.Thursday,
            AppResources.Friday,
            AppResources.Saturday,
            AppResources.Sunday
        };

        /// <summary>
        /// Captured once when the model is created. PostponeDate defaults to one week after that
        /// moment and is replaced by the stored out-of-office date when one exists.
        /// </summary>
        private DateTime _minPostponeDate = DateTime.Now;
        private DateTime _postponeDate = DateTime.Now.AddDays(7);

        private bool _generalNotifications;
        private bool _notificationsEnabled;
        private bool _feedbackEnabled;
        private User _user;
        private List<DayModel> _days;
        private List<ReminderModel> _reminders;

        public DateTime MinPostponeDate
        {
            get => _minPostponeDate;
            set => SetProperty(ref _minPostponeDate, value);
        }

        public DateTime PostponeDate
        {
            get => _postponeDate;
            set => SetProperty(ref _postponeDate, value);
        }

        public bool GeneralNotifications
        {
            get => _generalNotifications;
            set => SetProperty(ref _generalNotifications, value);
        }

        public bool NotificationsEnabled
        {
            get => _notificationsEnabled;
            set => SetProperty(ref _notificationsEnabled, value);
        }

        public bool FeedbackEnabled
        {
            get => _feedbackEnabled;
            set => SetProperty(ref _feedbackEnabled, value);
        }

        public User User
        {
            get => _user;
            set => SetProperty(ref _user, value);
        }

        public List<DayModel> Days
        {
            get => _days;
            set => SetProperty(ref _days, value);
        }

        public List<ReminderModel> Reminders
        {
            get => _reminders;
            set => SetProperty(ref _reminders, value);
        }

        public ICommand FeedbackInfoCommand { get; protected set; }

        public async override Task InitAsync()
        {
            try
            {
                User = await App.Api.GetUser();
            }
            catch (Exception e)
            {
                // On failure the page is sent home and the error is shown. Returning here leaves
                // User null, so GetUpdatedUserModel must not be called afterwards.
                MessagingCenter.Send<object>(this, "NavigateHome");
                MessagingCenter.Send<object, Exception>(this, "DisplayException", e);
                return;
            }

            Days = User.work_days.Select((e, i) => new DayModel { Day = _dayNames[i], Enabled = e }).ToList();
            // Notifications count as enabled exactly when no out-of-office date is set.
            NotificationsEnabled = !User.out_of_office_until.HasValue;
            FeedbackEnabled = Helpers.Settings.DravavexEnabled;
            GeneralNotifications = User.general_notifications;
            // A missing reminder time keeps its row but disabled, with a default time by position:
            // index 0 gets 17:00, index 1 gets 18:00 and any later index 08:00.
            Reminders = User.reminder_times_parsed.Select((e, i) => new ReminderModel
            {
                Time = e.GetValueOrDefault(i == 0 ? new TimeSpan(17, 00, 00) : i == 1 ? new TimeSpan(18, 00, 00) : new TimeSpan(8, 00, 00)),
                Enabled = e.HasValue
            }).ToList();
            if (User.out_of_office_until.HasValue)
                PostponeDate = User.out_of_office_until.Value;
        }

        public User GetUpdatedUserModel()
        {
            User.work_days = Days.Select((e, i) => e.Enabled).ToList();
            User.out_of_office_until = NotificationsEnabled ? (DateTime?)null : PostponeDate;
            User.general_notifications = GeneralNotifications;
            // Disabled reminders are stored as null so the positions stay the same; enabled ones
            // become two-digit hours and minutes, e.g. 8 h 5 min gives "08:05".
            User.reminder_times = Reminders.Select((e, i) => e.Enabled ? e.Time.ToString(@"hh\:mm") : null).ToList();

            return User;
        }
    }
}
