using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;

namespace Obdedor.Models
{
    /// <summary>
    /// The signed-in user as the API sends and saves it; member names follow the JSON fields.
    /// </summary>
    public class User
    {
        public string first_name { get; set; }
        public string email { get; set; }
        public string picture_url { get; set; }
        /// <summary>
        /// Seven entries, Monday first.
        /// </summary>
        public List<bool> work_days { get; set; }
        public List<DriverRanking> driver_ranking { get; set; }
        /// <summary>
        /// One "hh:mm" per reminder slot; null marks a slot that is off.
        /// </summary>
        public List<string> reminder_times { get; set; }
        public DateTime? out_of_office_until { get; set; }
        public bool general_notifications { get; set; }

        [JsonIgnore]
        public IEnumerable<TimeSpan?> reminder_times_parsed =>
            (reminder_times ?? new List<string>()).Select(t => t == null ? (TimeSpan?)null : TimeSpan.ParseExact(t, @"hh\:mm", CultureInfo.InvariantCulture));

        public class DriverRanking
        {
            public string driver { get; set; }
            public List<string> subdrivers { get; set; }
        }
    }
}
