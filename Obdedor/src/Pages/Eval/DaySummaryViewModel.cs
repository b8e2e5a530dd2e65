/*
 * Holds a summary of one stored evaluation for display and can clear it on the server. The
 * constructor copies the date, rating, activity and notes, and it builds one radar chart entry per
 * driver in Drivers.List order. HasRatedDrivers and the activity texts are derived from this state
 * on each read. Reset blanks the evaluation the summary was built from and sends it back through
 * the API.
 */
using System;
using System.Collections.Generic;
using Obdedor.Constants;
using Obdedor.Helpers;
using Obdedor.Models;
using Obdedor.Resources;
using Obdedor.Views;
using Xamarin.Forms;

namespace Obdedor.Pages.Eval
{
    public class DaySummaryViewModel : ObdedorViewModel
    {
        private readonly DateTime _evalDate;
        private readonly Models.Evaluation _evaluation;
        private string _activity;
        private string _notes;
        private double? _rating;

        public string Notes
        {
            get => _notes;
            set => SetProperty(ref _notes, value);
        }

        public string Activity
        {
            get => _activity;
            set => SetProperty(ref _activity, value);
        }

        public string DisplayActivity
        {
            get
            {
                // An unknown or null activity code falls back to OtherReason.
                switch (_activity)
                {
                    case "work":
                        return AppResources.Worked;
                    case "sick":
                        return AppResources.Ill;
                    case "leave":
                        return AppResources.Free;
                    default:
                        return AppResources.OtherReason;
                }
            }
        }

        public string ActivityIcon
        {
            get
            {
                // Icon names follow the same codes as DisplayActivity, and any other code gives
                // "anders".
                switch (_activity)
                {
                    case "work":
                        return "Thumbs_Up";
                    case "sick":
                        return "ziek";
                    case "leave":
                        return "vrij";
                    default:
                        return "anders";
                }
            }
        }

        public double? Rating
        {
            get => _rating;
            set => SetProperty(ref _rating, value);
        }

        /// <summary>
        /// Only the date parts are compared, so any time today gives the today description.
        /// </summary>
        public string DateDependantSummaryHeader => _evalDate.Date == DateTime.Today.Date ? 
            AppResources.DaySummaryTodayDescription : 
            AppResources.DaySummaryOtherDayDescription;

        public bool HasRatedDrivers
        {
            get
            {
                // Returns true as soon as one driver's opacity equals 1, which the constructor
                // sets only for elaborated drivers.
                foreach (var radarChartData in RatingSummary)
                {
                    if (Math.Abs(radarChartData.Opacity - 1f) < float.Epsilon)
                        return true;
                }
                return false;
            }
        }

        public RadarChart.RadarChartData[] RatingSummary { get; }

        public DaySummaryViewModel(Models.Evaluation eval)
        {
            _evaluation = eval;
            _evalDate = eval.date;
            _rating = eval.rating;
            _activity = eval.activity;
            _notes = eval.notes;

            var summary = new List<RadarChart.RadarChartData>();
            foreach (var driver in Drivers.List)
            {
                var radarData = new RadarChart.RadarChartData();
                // Each driver in Drivers.List is looked up by its Key among the evaluation's
                // stored drivers.
                var data = eval.data.drivers.Find(e => e.driver == driver.Key);

                radarData.AvgRating = (float)data.rating;
                // Frequency is the share of enabled subdrivers, so 2 enabled out of 5 gives 0.4,
                // and a null subdriver list gives 0.
                radarData.Frequency = 
                    data.subdrivers == null ? 
                    0 : 
                    (float)data.subdrivers.FindAll(s => s.enabled).Count / data.subdrivers.Count;
                // Opacity 1 marks an elaborated driver, both for the chart and for
                // HasRatedDrivers.
                radarData.Opacity = 
                    data.elaboration ? 1 : 0;

                summary.Add(radarData);
            }
            RatingSummary = summary.ToArray();
        }

        public Driver Challenge => Drivers.ChallengeDriver;
        public Driver Growth => Drivers.GrowthDriver;
        public Driver Energy => Drivers.EnergyDriver;
        public Driver Space => Drivers.SpaceDriver;
        public Driver Support => Drivers.SupportDriver;
        public Driver Result => Drivers.ResultDriver;

        /// <summary>
        /// Rating and data become null and notes an empty string before the same evaluation object
        /// is sent with PutEvaluation. A failure is not thrown to the caller but is posted as a
        /// DisplayException message.
        /// </summary>
        public async void Reset()
        {
            _evaluation.rating = null;
            _evaluation.notes = "";
            _evaluation.data = null;
            try
            {
                await App.Api.PutEvaluation(_evaluation);
            }
            catch (Exception e)
            {
                MessagingCenter.Send<object, Exception>(this, "DisplayException", e);
            }
        }
    }
}
