/*
 * Replaces the Xamarin.Forms DatePicker with a borderless, centered, read-only EditText that shows
 * the date in the element's Format and opens a DatePickerDialog when tapped or focused. The dialog
 * reports back through OnDateSet, which writes the chosen date to the element.
 * Element_PropertyChanged keeps the text and color in step when the element itself changes.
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

[assembly: ExportRenderer(typeof(Xamarin.Forms.DatePicker), typeof(DefaultDatePickerRenderer))]
namespace Obdedor.Droid.Renderers
{
    public class DefaultDatePickerRenderer : ViewRenderer<Xamarin.Forms.DatePicker, EditText>, DatePickerDialog.IOnDateSetListener
    {
        private readonly Context _context;
        private readonly Typeface _normal;
        private DatePickerDialog _dialog;

        public DefaultDatePickerRenderer(Context context) : base (context)
        {
            _context = context;
            _normal = Typeface.CreateFromAsset(_context.ApplicationContext.Assets, "CircularStd-Book.otf");
        }
        public void OnDateSet(Android.Widget.DatePicker view, int year, int month, int dayOfMonth)
        {
            // Android months run 0–11, so month 0 from the dialog becomes January (1) here.
            var date = new DateTime(year, month + 1, dayOfMonth);
            // Setting DateProperty raises the element's PropertyChanged, which already refreshes
            // the text through Element_PropertyChanged; the next line sets the text directly as
            // well.
            Element.SetValue(Xamarin.Forms.DatePicker.DateProperty, date);
            Control.Text = Element.Date.ToString(Element.Format);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.DatePicker> e)
        {
            base.OnElementChanged(e);

            var editText = new EditText(_context) { Background = null };
            editText.Gravity = GravityFlags.Center;
            SetNativeControl(editText);

            Control.SetTextColor(Element.TextColor.ToAndroid());
            Control.SetTypeface(_normal, TypefaceStyle.Normal);
            Control.SetPadding(0, 0, 0, 0);
            Control.Click += Control_Click;
            Control.Text = Element.Date.ToString(Element.Format);
            // With no key listener the field cannot be typed into, so the date changes only
            // through the dialog.
            Control.KeyListener = null;
            Control.FocusChange += Control_FocusChange;
            Element.PropertyChanged += Element_PropertyChanged;

        }

        private void Element_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Date":
                case "Format":
                    Control.Text = Element.Date.ToString(Element.Format);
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
            if (e.HasFocus)
            {
                ShowTimePicker();
            }
        }

        private void ShowTimePicker()
        {
            // The month is converted back to Android's 0-based form for the dialog, so March (3)
            // opens at 2.
            _dialog = new DatePickerDialog(_context, this, Element.Date.Year, Element.Date.Month - 1, Element.Date.Day);
            _dialog.Show();
        }
    }
}
