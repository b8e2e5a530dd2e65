/*
 * Collapses the other SubdriverRatingPicker children of SubdriverList whenever one of them
 * expands. The constructor subscribes to each picker present after InitializeComponent.
 * CloseExpandedPickers collapses them all on request.
 */
using System.ComponentModel;
using Obdedor.Constants;
using Obdedor.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obdedor.Pages.Eval
{
    public partial class DriverElaborationView : ContentView
    {
        public DriverElaborationView()
        {
            InitializeComponent();
            foreach (var view in SubdriverList.Children)
            {
                if (view is SubdriverRatingPicker widget)
                {
                    widget.PropertyChanged += Picker_PropertyChanged;
                }
            }
        }

        private void Picker_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(SubdriverRatingPicker.Expanded)) return;
            // Collapsing a picker raises this handler again with Expanded false, and that call
            // returns here instead of looping.
            if (!((SubdriverRatingPicker) sender).Expanded) return;
            
            // close currently opened pickers
            foreach (var view in SubdriverList.Children)
            {
                if (view == sender) continue;
                if (view is SubdriverRatingPicker widget)
                {
                    widget.Expanded = false;
                }
            }
        }

        public bool CloseExpandedPickers()
        {
            var pickerClosed = false;
            foreach (var view in SubdriverList.Children)
            {
                if (view is SubdriverRatingPicker widget)
                {
                    if (widget.Expanded) pickerClosed = true;
                    widget.Expanded = false;
                }
            }
            // The result is true only if some picker was expanded before the call, so the caller
            // can tell whether anything closed.
            return pickerClosed;
        }
    }
}
