using System;
using System.Collections.Generic;
using System.Linq;
using Obdedor.Models;
using Xamarin.Forms;

namespace Obdedor.Pages.DriverDetail
{
    /// <summary>
    /// One driver's month: per work day the driver's rating where the day elaborated it, and how
    /// often the completed days elaborated it.
    /// </summary>
    public class DriverDetailViewModel : ObdedorViewModel
    {
        private List<ChartColumn> _chartColumns;
        private double _frequency;

        public DriverDetailViewModel(Driver driver, DateTime selectedDate)
        {
            Driver = driver;
            Month = new DateTime(selectedDate.Year, selectedDate.Month, 1);
        }

        public Driver Driver { get; }

        public DateTime Month { get; }

        public List<ChartColumn> ChartColumns
        {
            get => _chartColumns;
            set => SetProperty(ref _chartColumns, value);
        }

        /// <summary>
        /// Share of the month's completed days that elaborated the driver, 0..1.
        /// </summary>
        public double Frequency
        {
            get => _frequency;
            set => SetProperty(ref _frequency, value);
        }

        /// <summary>
        /// async void, not awaited by the page: a failure goes to "DisplayException".
        /// </summary>
        public async void LoadData()
        {
            List<Evaluation> evaluations;
            try
            {
                evaluations = await App.Api.GetEvaluations(Month, Month.AddMonths(1));
            }
            catch (Exception e)
            {
                MessagingCenter.Send<object, Exception>(this, "DisplayException", e);
                return;
            }

            // The work days, as on the home page; a day counts once it is completed.
            var days = evaluations.Where(e => e.is_work_day).ToList();
            var rated = days.Select(e => e.completed_at == null ? null : e.data?.drivers?.Find(d => d.driver == Driver.Key && d.elaboration)).ToList();
            var completed = days.Count(e => e.completed_at != null);
            Frequency = completed == 0 ? 0 : (double)rated.Count(r => r != null) / completed;
            ChartColumns = days.Select((e, i) => new ChartColumn
            {
                Active = rated[i] != null,
                // The driver's -1..1 rating on the chart's 0..10 scale of day ratings.
                Value = rated[i] == null ? 0 : 5 + rated[i].rating * 5,
                Label = e.date.Day.ToString()
            }).ToList();
        }

        public class ChartColumn
        {
            public double Value { get; set; }
            public bool Active { get; set; }
            public string Label { get; set; }
        }
    }
}
