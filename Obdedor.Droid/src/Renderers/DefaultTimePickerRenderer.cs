/*
 * Replaces the Xamarin.Forms TimePicker with a borderless, centered, read-only EditText that shows
 * the time in the element's Format and opens a TimePickerDialog when tapped or focused. The dialog
 * reports back through OnTimeSet, which writes the chosen time to the element.
 * Element_PropertyChanged refreshes the text on Time or Format changes and the color on TextColor
 * changes.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Obdedor.Droid.Renderers;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(Xamarin.Forms.TimePicker), typeof(DefaultTimePickerRenderer))]
namespace Obdedor.Droid.Renderers
{
    public class DefaultTimePickerRenderer : ViewRenderer<Xamarin.Forms.TimePicker, EditText>, TimePickerDialog.IOnTimeSetListener
    {
        private readonly Context _context;
        private readonly Typeface _normal;
        private TimePickerDialog _dialog;
        
        public DefaultTimePickerRenderer(Context context) : base (context)
        {
            _context = context;
            _normal = Typeface.CreateFromAsset(_context.ApplicationContext.Assets, "CircularStd-Book.otf");
        }
        public void OnTimeSet(Android.Widget.TimePicker view, int hourOfDay, int minute)
        {
            // Seconds are always set to zero, since the dialog picks only hours and minutes.
            var time = new TimeSpan(hourOfDay, minute, 0);
            Element.SetValue(Xamarin.Forms.TimePicker.TimeProperty, time);
            // The TimeSpan is added to today's midnight so it can be formatted as a DateTime. For
            // example, 14:05 with Format "HH:mm" gives "14:05".
            Control.Text = DateTime.Today.Add(Element.Time).ToString(Element.Format);
        }
        
        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.TimePicker> e)
        {
            base.OnElementChanged(e);

            var editText = new EditText(_context) { Background = null };
            editText.Gravity = GravityFlags.Center;
            SetNativeControl(editText);

            Control.SetTextColor(Element.TextColor.ToAndroid());
            Control.SetTypeface(_normal, TypefaceStyle.Normal);
            Control.SetPadding(0, 0, 0, 0);
            Control.Click += Control_Click;
            Control.Text = DateTime.Today.Add(Element.Time).ToString(Element.Format);
            // Removing the key listener blocks typing, so the time changes only through the
            // dialog.
            Control.KeyListener = null;
            Control.FocusChange += Control_FocusChange;
            Element.PropertyChanged += Element_PropertyChanged;

        }

        private void Element_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Time":
                case "Format":
                    Control.Text = DateTime.Today.Add(Element.Time).ToString(Element.Format);
                    break;
                case "TextColor":
                    Control.SetTextColor(Element.TextColor.ToAndroid());
                    break;
            }
        }

        private void Control_Click(object sender, EventArgs e)
        {
            ShowTimePicker();
        }
        private void Control_FocusChange(object sender, Android.Views.View.FocusChangeEventArgs e)
        {
            // Focus as well as a click opens the dialog, so reaching the field by keyboard
            // navigation also shows it.
            if (e.HasFocus)
            {
                ShowTimePicker();
            }
        }

        private void ShowTimePicker()
        {
            // The final true shows the dialog in 24-hour mode, whatever the element's Format is.
            _dialog = new TimePickerDialog(_context, this, Element.Time.Hours, Element.Time.Minutes, true);
            _dialog.Show();
        }
    }
}
