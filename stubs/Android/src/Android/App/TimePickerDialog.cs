// Stand-in for Android.App.TimePickerDialog: asks for a time (answered as HH:mm) and hands it to its listener.
using System;
using System.Globalization;
using Android.Content;
using Android.Widget;

namespace Android.App
{
    public class TimePickerDialog : Dialog
    {
        private readonly IOnTimeSetListener _listener;
        private readonly TimePicker _picker;
        private readonly bool _is24HourView;

        public TimePickerDialog(Context context, IOnTimeSetListener listener, int hourOfDay, int minute, bool is24HourView)
        {
            _listener = listener;
            _picker = new TimePicker(context) { Hour = hourOfDay, Minute = minute };
            _is24HourView = is24HourView;
        }

        public override string Text => $"time {DateTime.Today.AddHours(_picker.Hour).AddMinutes(_picker.Minute).ToString(_is24HourView ? "HH:mm" : "h:mm tt", CultureInfo.InvariantCulture)} [OK] [Cancel]";

        public override bool Answer(string answer)
        {
            if (answer == "Cancel")
            {
                Cancel();
                return true;
            }
            // Only 24-hour HH:mm text is accepted, even when Text shows the time in 12-hour form.
            if (!DateTime.TryParseExact(answer, "HH:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out var time))
            {
                return false;
            }
            Dismiss();
            _picker.Hour = time.Hour;
            _picker.Minute = time.Minute;
            _listener.OnTimeSet(_picker, _picker.Hour, _picker.Minute);
            return true;
        }

        /// <summary>
        /// This only dismisses the dialog, whereas Android's Cancel also calls any cancel listener.
        /// </summary>
        public override void Cancel() => Dismiss();

        public interface IOnTimeSetListener
        {
            void OnTimeSet(TimePicker view, int hourOfDay, int minute);
        }
    }
}
