using System.Collections.Generic;

namespace Obdedor.Models
{
    /// <summary>
    /// The drivers part of an evaluation, one entry per driver.
    /// </summary>
    public class EvaluationData
    {
        public List<DriverData> drivers { get; set; }

        public class DriverData
        {
            public string driver { get; set; }
            public bool elaboration { get; set; }
            public double rating { get; set; }
            /// <summary>
            /// Null when the driver was not elaborated.
            /// </summary>
            public List<SubdriverData> subdrivers { get; set; }
        }

        public class SubdriverData
        {
            public string subdriver { get; set; }
            public double rating { get; set; }
            public bool enabled { get; set; }
        }
    }
}
