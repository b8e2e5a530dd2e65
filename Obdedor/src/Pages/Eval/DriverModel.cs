/*
 * Represents one driver and its subdriver models on the evaluation screens. Rating and Elaboration
 * are computed from SubdriverModels on each read, and the smiley icons are computed from Rating.
 * Tapping sends a DriverPopup message that carries the current Driver.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Obdedor.Constants;
using Obdedor.Helpers;
using Obdedor.Models;
using Obdedor.Resources;
using Xamarin.Forms;

namespace Obdedor.Pages.Eval
{
    public class DriverModel : ObdedorViewModel
    {
        public DriverModel()
        {
            TapCommand = new Command(() => MessagingCenter.Send<object, Driver>(this, "DriverPopup", Driver));
        }

        private Driver _driver;
        public Driver Driver
        {
            get => _driver;
            set => SetProperty(ref _driver, value);
        }

        private List<SubdriverModel> _subdriverModels;
        public List<SubdriverModel> SubdriverModels
        {
            get => _subdriverModels;
            set => SetProperty(ref _subdriverModels, value);
        }

        public double Rating
        {
            get
            {
                var ratingSetCount = 0;
                var ratingSum = 0.0;

                foreach (var subdriver in SubdriverModels)
                {
                    ratingSetCount += subdriver.RatingSet ? 1 : 0;
                    if (subdriver.RatingSet) ratingSum += subdriver.Rating;
                }

                // Only subdrivers with RatingSet are averaged, so set ratings of 2 and 4 plus one
                // unset give 3, and none set gives 0.
                return ratingSetCount > 0 ? ratingSum / ratingSetCount : 0;
            }
        }

        public bool Elaboration
        {
            get
            {
                foreach (var subdriver in SubdriverModels)
                    if (subdriver.RatingSet) return true;
                return false;
            }
        }

        /// <summary>
        /// Rating is mapped to 0.5 + Rating * 0.5 before an icon is picked, so 0 gives 0.5 and 3
        /// gives 2.
        /// </summary>
        public string SmileyColorIcon => global::Obdedor.Helpers.Smileys.GetColorIcon(0.5 + Rating * 0.5);
        public string SmileyWhiteIcon => global::Obdedor.Helpers.Smileys.GetWhiteIcon(0.5 + Rating * 0.5);
        public string SmileyBorderlessIcon => global::Obdedor.Helpers.Smileys.GetBorderlessIcon(0.5 + Rating * 0.5);
        /// <summary>
        /// The question template receives the driver's lowercase name converted to upper case.
        /// </summary>
        public string Question => string.Format(AppResources.HowDoesDriverScoreTemplate, Driver.LowercaseName.ToUpper());
        public ICommand TapCommand { get; protected set; } 
    }
}
