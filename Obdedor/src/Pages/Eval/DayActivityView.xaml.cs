/*
 * Code-behind for a picker offering three localized absence reasons; it fills and preselects the
 * picker on construction, then maps the selected index to a fixed activity code on the bound
 * EvalViewModel.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Obdedor.Resources;
using Obdedor.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obdedor.Pages.Eval
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    [SuppressMessage("ReSharper", "UnusedParameter.Local")]
    [SuppressMessage("ReSharper", "PossibleNullReferenceException")]
    public partial class DayActivityView
    {
        /// <summary>
        /// List order matters: positions 0, 1 and 2 match the cases in Picker_SelectedIndexChanged.
        /// </summary>
        private readonly List<string> _pickerItems = new List<string> { AppResources.Free, AppResources.Ill, AppResources.OtherReason };

        public DayActivityView()
        {
            InitializeComponent();
            Picker.ItemsSource = _pickerItems;
            Picker.SelectedItem = _pickerItems[0];
        }

        private void Picker_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns early without writing when nothing or another type is bound, for example if
            // a selection change arrives before binding.
            if (!(BindingContext is EvalViewModel))
            {
                return;
            }

            // An index of -1 (no selection) matches no case, so Activity keeps its previous value.
            switch (Picker.SelectedIndex)
            {
                case 0:
                    ((EvalViewModel)BindingContext).Activity = "leave";
                    break;
                case 1:
                    ((EvalViewModel)BindingContext).Activity = "sick";
                    break;
                case 2:
                    ((EvalViewModel)BindingContext).Activity = "other";
                    break;
            }
        }
    }
}
