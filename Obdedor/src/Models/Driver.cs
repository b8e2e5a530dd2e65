using System.Collections.Generic;
using Xamarin.Forms;

namespace Obdedor.Models
{
    /// <summary>
    /// A main driver or a subdriver. Instances come from Constants.Drivers and are compared by
    /// reference.
    /// </summary>
    public class Driver
    {
        public string Key { get; set; }
        public string Name { get; set; }
        public string Title { get; set; }

        /// <summary>
        /// A resource key; "{Color}Lighter" and "{Color}Darker" are its shades.
        /// </summary>
        public string Color { get; set; }

        public string InfoIcon { get; set; }
        public string ColorIcon { get; set; }
        public List<Driver> Subdrivers { get; set; } = new List<Driver>();

        public string LowercaseName => Name.ToLower();

        public Xamarin.Forms.Color ColorResource => (Xamarin.Forms.Color)Application.Current.Resources[Color];
    }
}
