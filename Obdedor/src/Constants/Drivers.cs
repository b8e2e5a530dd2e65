/*
 * Builds the six main drivers, each with three subdrivers, as fixed static instances and lists
 * them. App uses Drivers.List.Contains to tell main drivers from subdrivers, which matches by
 * reference because Driver does not override Equals.
 */
using System.Collections.Generic;
using System.Linq;
using Obdedor.Models;

namespace Obdedor.Constants
{
    public static class Drivers
    {
        // The keys are the server's; do not rename them.
        public static readonly Driver ChallengeDriver = Create("challenge", "Challenge", "variety", "autonomy", "responsibility");
        public static readonly Driver GrowthDriver = Create("growth", "Growth", "learning", "development", "feedback");
        public static readonly Driver EnergyDriver = Create("energy", "Energy", "workload", "balance", "vitality");
        public static readonly Driver SpaceDriver = Create("space", "Space", "workplace", "tools", "time");
        public static readonly Driver SupportDriver = Create("support", "Support", "colleagues", "manager", "organisation");
        /// <summary>
        /// Static initializers run in textual order, so these six fields must stay above List;
        /// placed below it, List would hold nulls.
        /// </summary>
        public static readonly Driver ResultDriver = Create("result", "Result", "goals", "quality", "appreciation");

        /// <summary>
        /// The order fixes the radar chart's sectors.
        /// </summary>
        public static readonly List<Driver> List = new List<Driver>
        {
            ChallengeDriver, GrowthDriver, EnergyDriver, SpaceDriver, SupportDriver, ResultDriver
        };

        /// <summary>
        /// The display name becomes the main driver's Name, Title and Color key and the stem of
        /// both icon names, e.g. "Energy" gives "Energy_Info_Icon" and "Energy_Icon". Each
        /// subdriver key is capitalized for its Name and Title, so "workload" becomes "Workload",
        /// and it reuses the parent's colour and icons.
        /// </summary>
        private static Driver Create(string key, string name, params string[] subdriverKeys)
        {
            // Subdrivers share their driver's colour and icons.
            return new Driver
            {
                Key = key,
                Name = name,
                Title = name,
                Color = name,
                InfoIcon = name + "_Info_Icon",
                ColorIcon = name + "_Icon",
                Subdrivers = subdriverKeys.Select(k => new Driver
                {
                    Key = k,
                    Name = char.ToUpper(k[0]) + k.Substring(1),
                    Title = char.ToUpper(k[0]) + k.Substring(1),
                    Color = name,
                    InfoIcon = name + "_Info_Icon",
                    ColorIcon = name + "_Icon"
                }).ToList()
            };
        }
    }
}
