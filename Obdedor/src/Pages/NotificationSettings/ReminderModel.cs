/*
 * One reminder row: a time, an enabled flag toggled by TimeEnableCommand, and an icon name derived
 * from that flag.
 */
using System;
using System.Windows.Input;

using Xamarin.Forms;

namespace Obdedor.Pages.NotificationSettings
{
    class ReminderModel : ObdedorViewModel
    {
        public ReminderModel()
        {
            TimeEnableCommand = new Command(() =>
            {
                Enabled = !Enabled;
            });
        }

        private TimeSpan _time;
        private bool _enabled;

        public TimeSpan Time
        {
            get => _time;
            set => SetProperty(ref _time, value);
        }

        public bool Enabled
        {
            get => _enabled;
            set
            {
                SetProperty(ref _enabled, value);
                // Icon has no backing field, so bindings learn its new value only through this
                // extra notification.
                OnPropertyChanged("Icon");

            }
        }

        public string Icon => this.Enabled ? "Alarm_icon" : "Alarm_Off_icon";

        public ICommand TimeEnableCommand { get; protected set; }

    }
}
