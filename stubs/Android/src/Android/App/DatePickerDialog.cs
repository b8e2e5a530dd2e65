// Stand-in for Android.App.DatePickerDialog: asks for a date (answered as yyyy-MM-dd) and hands it to its listener.
using System;
using System.Globalization;
using Android.Content;
using Android.Widget;

namespace Android.App
{
    public class DatePickerDialog : Dialog
    {
        private readonly IOnDateSetListener _listener;

        public DatePickerDialog(Context context, IOnDateSetListener listener, int year, int month, int dayOfMonth)
        {
            _listener = listener;
            DatePicker = new DatePicker(context);
            DatePicker.UpdateDate(year, month, dayOfMonth);
        }

        public DatePicker DatePicker { get; }

        public override string Text => $"date {DatePicker.Year}-{DatePicker.Month + 1:00}-{DatePicker.DayOfMonth:00} [OK] [Cancel]";

        public override bool Answer(string answer)
        {
            if (answer == "Cancel")
            {
                Cancel();
                return true;
            }
            if (!DateTime.TryParseExact(answer, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out var date))
            {
                return false;
            }
            Dismiss();
            DatePicker.UpdateDate(date.Year, date.Month - 1, date.Day);
            _listener.OnDateSet(DatePicker, DatePicker.Year, DatePicker.Month, DatePicker.DayOfMonth);
            return true;
        }

        /// <summary>
        /// Here Cancel only dismisses, unlike Android, where cancelling also calls the dialog's
        /// OnCancelListener.
        /// </summary>
        public override void Cancel() => Dismiss();

        public interface IOnDateSetListener
        {
            /// <summary>
            /// The month is zero-based, as on a device.
            /// </summary>
            void OnDateSet(DatePicker view, int year, int month, int dayOfMonth);
        }
    }
}
