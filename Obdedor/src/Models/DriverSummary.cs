using System.Collections.Generic;

namespace Obdedor.Models
{
    /// <summary>
    /// The drivers of a date range, one entry per driver in Drivers.List order (the radar chart's
    /// axes).
    /// </summary>
    public class DriverSummary
    {
        public List<DriverScore> drivers { get; set; }

        public class DriverScore
        {
            public string driver { get; set; }
            /// <summary>
            /// Average rating over the evaluations that elaborated the driver.
            /// </summary>
            public float rating { get; set; }
            /// <summary>
            /// Share of the completed evaluations that elaborated the driver, 0..1.
            /// </summary>
            public float frequency { get; set; }
        }
    }
}
