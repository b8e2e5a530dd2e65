/*
 * Shows a driver's name on that driver's color and, on tap, sends the driver under the
 * "DriverPopup" message so a subscriber can open a popup. Assigning Driver triggers all of this
 * through the property-changed callback.
 */
using Obdedor.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using MessagingCenter = Xamarin.Forms.MessagingCenter;

namespace Obdedor.Pages.DriverDetail
{
    public partial class SubdriverButtonView : ContentView
    {
        public static readonly BindableProperty DriverProperty =
            BindableProperty.Create("Driver", typeof(Driver), typeof(SubdriverButtonView), propertyChanged: OnDriverChanged);

        public Driver Driver {
            get { return (Driver) GetValue(DriverProperty); }
            set { SetValue(DriverProperty, value); }
        }

        /// <summary>
        /// Runs on each Driver change; a null driver leaves the earlier text, color and tap
        /// handling as they were.
        /// </summary>
        private static void OnDriverChanged(BindableObject bindable, object oldValue,
            object newValue) {
            var self = (SubdriverButtonView) bindable;
            var newDriver = (Driver) newValue;
            if (newDriver != null) {
                self.Text.Text = newDriver.Name;
                self.Container.BackgroundColor = newDriver.ColorResource;

                var tap = new TapGestureRecognizer();
                tap.Tapped += (s,e) => {
                    // The sender is the tapped object rather than this view, and the argument is
                    // the driver captured when it was assigned.
                    MessagingCenter.Send(s, "DriverPopup", newDriver);
                };
                self.Container.GestureRecognizers.Add(tap);
            }
        }
        public SubdriverButtonView() {
            InitializeComponent();
        }
    }
}
