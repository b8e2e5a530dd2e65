using System;

namespace Obdedor.Models
{
    /// <summary>
    /// One day of the user's month. An id of 0 means the server holds no evaluation for that day.
    /// </summary>
    public class Evaluation
    {
        public int id { get; set; }
        public DateTime date { get; set; }
        public bool is_work_day { get; set; }
        public double? rating { get; set; }
        /// <summary>
        /// "work", "sick", "leave" or "other".
        /// </summary>
        public string activity { get; set; }
        public string notes { get; set; }
        /// <summary>
        /// Null until the evaluation is filled in; sending null clears it.
        /// </summary>
        public EvaluationData data { get; set; }
        public DateTime? completed_at { get; set; }
    }
}
