// Stand-in for Android.Widget.DatePicker and TimePicker: the date or time a picker dialog holds.
using Android.Content;
using Android.Views;

namespace Android.Widget
{
    public class DatePicker : View
    {
        public DatePicker(Context context) : base(context)
        {
        }

        public int Year { get; private set; }

        /// <summary>
        /// Zero-based, as on a device: 0 is January.
        /// </summary>
        public int Month { get; private set; }

        public int DayOfMonth { get; private set; }

        public void UpdateDate(int year, int month, int dayOfMonth)
        {
            Year = year;
            Month = month;
            DayOfMonth = dayOfMonth;
        }
    }

    public class TimePicker : View
    {
        public TimePicker(Context context) : base(context)
        {
        }

        public int Hour { get; set; }

        public int Minute { get; set; }
    }
}
