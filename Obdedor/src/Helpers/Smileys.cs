using System;

namespace Obdedor.Helpers
{
    /// <summary>
    /// Image names of the five smileys, from sad (1) to happy (5), for a score from 0 to 1.
    /// </summary>
    public static class Smileys
    {
        public static string GetColorIcon(double score) => $"Smiley_{Level(score)}_Color";

        public static string GetWhiteIcon(double score) => $"Smiley_{Level(score)}_White";

        public static string GetBorderlessIcon(double score) => $"Smiley_{Level(score)}_Borderless";

        // Scores outside 0..1 take the nearest end, so 0.5 gives 3 and 1.5 gives 5.
        private static int Level(double score) => (int)Math.Round(Math.Max(0, Math.Min(1, score)) * 4) + 1;
    }
}
