/*
 * One row of the weekly work-day picker: it holds a day label and an on/off flag that raises
 * change notifications for binding, and each run of TimeEnableCommand flips that flag.
 */
using System.Windows.Input;

using Xamarin.Forms;

namespace Obdedor.Pages.NotificationSettings
{
    class DayModel : ObdedorViewModel
    {
        public DayModel()
        {
            TimeEnableCommand = new Command(() =>
            {
                Enabled = !Enabled;
            });
        }

        private string _day;
        private bool _enabled;

        public string Day
        {
            get => _day;
            set => SetProperty(ref _day, value);
        }

        public bool Enabled
        {
            get => _enabled;
            set => SetProperty(ref _enabled, value);
        }

        public ICommand TimeEnableCommand { get; protected set; }
    }
}
