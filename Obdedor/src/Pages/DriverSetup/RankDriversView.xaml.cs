/*
 * Lets the user rank a list of drivers by tapping items from an unordered column into a numbered
 * ordered column. Init builds one item per option and pre-ranks the selected ones. _result holds
 * one slot per option, null where no driver is ranked yet, and Next is enabled only when no slot
 * is empty. The Next and Previous clicks call the callbacks registered with OnCompleted and
 * OnPrevious, which must be set before those buttons are used. When a Driver is given, the header
 * and every item use that driver's title, colour and icon.
 */
using System;
using System.Collections.Generic;
using Obdedor.Constants;
using Obdedor.Models;
using Obdedor.Resources;
using Obdedor.Views;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Obdedor.Pages.DriverSetup
{
    public partial class RankDriversView : ContentView
    {
        private const string DefaultInfoIcon = "Informatie_Icon_Donkerblauw";

        public Driver Driver { get; set; }

        private readonly string _defaultTitle;
        private readonly string _driverText;
        private readonly string _subdriverText;

        private List<Driver> _options;
        private List<Driver> _result;

        private Action<RankDriversView, List<Driver>> _onCompletedCallback;
        private Action _onPreviousCallback;

        public RankDriversView(Driver driver = null)
        {
            _defaultTitle = AppResources.MainDriversWideCapitalized;
            _driverText = AppResources.RankMainDriversDescription;
            _subdriverText = AppResources.RankSubdriversDescription;

            Driver = driver;

            InitializeComponent();

            VerticalOptions = LayoutOptions.FillAndExpand;

            // With a Driver, the header shows its title, icon and colour and its info icon is
            // clickable. Without one, it shows the main-driver title and description with no
            // colour.
            BindingContext = Driver != null ?
                new
                {
                    Title = Driver.Title,
                    Description = _subdriverText,
                    InfoIcon = Driver.InfoIcon,
                    Color = Driver.ColorIcon,
                    Clickable = true
                }
                :
                new
                {
                    Title = _defaultTitle,
                    Description = _driverText,
                    InfoIcon = DefaultInfoIcon,
                    Color = "",
                    Clickable = false
                };
        }

        public void Init(List<Driver> options, List<Driver> selected)
        {
            // A null selection pre-ranks every option in its given order, so Next starts enabled;
            // an empty list ranks nothing.
            if (selected == null)
            {
                selected = new List<Driver>();
                for (int i = 0; i < options.Count; i++)
                {
                    selected.Add(options[i]);
                }
            }
            _options = options;
            // One null slot per option is appended in the loop below, and slot k holds rank k+1.
            _result = new List<Driver>();

            for (int i = 0; i < options.Count; i++)
            {
                Driver driver = options[i];

                View item = (View)ItemTemplate.CreateContent();
                item.BindingContext = Driver == null ? new ItemBindingContext {
                    Driver = driver,
                    Color = driver.ColorResource,
                    InfoIcon = driver.InfoIcon
                } : new ItemBindingContext {
                    Driver = driver,
                    Color = Driver.ColorResource,
                    InfoIcon = Driver.InfoIcon
                };
                // Items start in the unordered grid at the row of their option index. _result
                // holds only nulls at this point, so nothing is removed from the ordered grid.
                MoveToUnordered(item);

                // Column 0 of each grid gets a row filler of item height, rank numbers 1 to n in
                // the ordered grid and empty labels in the unordered grid. This keeps one row per
                // option in both grids even where column 1 is empty.
                Label number = new Label { Text = (i + 1).ToString(), VerticalTextAlignment = TextAlignment.Center, HeightRequest = item.HeightRequest, TextColor = (Color)App.Current.Resources["DarkGray"] };
                OrderedGrid.Children.Add(number, 0, i);
                UnorderedGrid.Children.Add(new Label { HeightRequest = item.HeightRequest }, 0, i);

                _result.Add(null);
            }

            // Selected drivers are ranked in list order, so the first one gets rank 1. Drivers
            // that are not among the options, and repeats that were already moved, find no item
            // and are skipped.
            foreach (Driver driver in selected)
            {
                foreach (View item in UnorderedGrid.Children)
                {
                    // The filler labels carry no ItemBindingContext, so the as-cast yields null
                    // and they are passed over.
                    ItemBindingContext context = item.BindingContext as ItemBindingContext;
                    if (context != null && context.Driver == driver)
                    {
                        MoveToOrdered(item);
                        // MoveToOrdered removed this item from the collection being enumerated, so
                        // the loop must stop here.
                        break;
                    }
                }
            }

            CheckCompletedState();
        }

        public void OnCompleted(Action<RankDriversView, List<Driver>> p)
        {
            _onCompletedCallback = p;
        }

        public void OnPrevious(Action p)
        {
            _onPreviousCallback = p;
        }

        /// <summary>
        /// Returns an item to its original row, which is the option's index in _options. If the
        /// item was ranked, its slot in _result becomes null, leaving a gap that the next
        /// MoveToOrdered fills.
        /// </summary>
        private void MoveToUnordered(View item)
        {
            Driver driver = ((ItemBindingContext)item.BindingContext).Driver;

            int index = _options.IndexOf(driver);

            if (_result.Contains(driver))
            {
                OrderedGrid.Children.Remove(item);

                _result[_result.IndexOf(driver)] = null;
            }

            UnorderedGrid.Children.Add(item, 1, index);
        }

        /// <summary>
        /// The target row is the first null slot in _result, not the end. With [A, B, C, null],
        /// unranking B gives [A, null, C, null], so the next tapped driver takes row 1, which is
        /// rank 2.
        /// </summary>
        private void MoveToOrdered(View item)
        {
            Driver driver = ((ItemBindingContext)item.BindingContext).Driver;

            int index = 0;

            foreach (Driver d in _result)
            {
                if (d == null) break;
                index += 1;
            }

            UnorderedGrid.Children.Remove(item);

            OrderedGrid.Children.Add(item, 1, index);

            _result[index] = driver;
        }

        private void CheckCompletedState()
        {
            // Next is enabled only when every slot holds a driver; with no options the list is
            // empty and Next is enabled.
            NextButton.IsEnabled = !_result.Contains(null);
        }

        private void OnNextClicked(object sender, EventArgs args)
        {
            // This passes the live _result list, so later moves in this view still change the list
            // the caller holds.
            _onCompletedCallback(this, _result);
        }

        private void OnPrevClicked(object sender, EventArgs args)
        {
            _onPreviousCallback();
        }

        /// <summary>
        /// The popup is shown for the view's own Driver only; without one, a tap does nothing.
        /// </summary>
        public void OnDriverInfoTapped(object sender, EventArgs args)
        {
            if (Driver != null)
            {
                MessagingCenter.Send<object, Driver>(this, "DriverPopup", Driver);
            }
        }

        private void OnSubdriverInfoTapped(object sender, EventArgs args)
        {
            // The tapped element shares its item's ItemBindingContext, which names the driver to
            // show.
            Driver driver = ((ItemBindingContext)((View)sender).BindingContext).Driver;            
            MessagingCenter.Send<object, Driver>(this, "DriverPopup", driver);
        }

        private void OnItemClicked(object sender, EventArgs args)
        {
            // The tapped element's direct parent is taken as the item view. Grid membership
            // decides the direction, so each tap toggles the item between ranked and unranked.
            View item = (View) ((View)sender).Parent;

            if (OrderedGrid.Children.Contains(item))
            {
                MoveToUnordered(item);
            }
            else
            {
                MoveToOrdered(item);
            }

            CheckCompletedState();
        }

        // Helper class for item bindings
        private class ItemBindingContext
        {
            /// <summary>
            /// The Driver property is the identity that Init and both move methods compare and
            /// store in _result.
            /// </summary>
            public Driver Driver { get; set; }
            public string InfoIcon { get; set; }
            /// <summary>
            /// Color holds whatever ColorResource returns, taken from the option itself or from the
            /// view's Driver.
            /// </summary>
            public object Color { get; set; }
        }
    }
}
