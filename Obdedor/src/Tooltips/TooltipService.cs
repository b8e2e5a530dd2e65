/*
 * Shows tooltip popups and records which tooltip groups have already been shown, in a
 * comma-separated settings string. Initialize must store a navigation before Show can push a
 * popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rg.Plugins.Popup.Extensions;
using Obdedor.Helpers;
using Xamarin.Forms;

namespace Obdedor.Tooltips
{
    public class TooltipService
    {
        private static TooltipService _instance;

        private INavigation _navigation;

        private TooltipService()
        {
        }

        private static TooltipService Instance => _instance ?? (_instance = new TooltipService());

        public static void Initialize(INavigation navigation) => Instance._navigation = navigation;

        public static bool HasShown(string tooltipGroup)
        {
            // Only exact group names match: with "a,b" stored, "b" is found but "ab" is not.
            return Array.IndexOf(Settings.ShownTooltips.Split(','), tooltipGroup) >= 0;
        }

        public static void ShowOnce(string tooltipGroup, params TooltipData[] tooltipData)
        {
            if (!HasShown(tooltipGroup))
            {
                Show(tooltipData);

                // The push in Show is not awaited, so the group is recorded as soon as the push
                // starts.
                var currentTooltips = Settings.ShownTooltips.Split(',').ToList();
                currentTooltips.Add(tooltipGroup);
                Settings.ShownTooltips = string.Join(",", currentTooltips);
            }
        }

        public static void Show(params TooltipData[] tooltipData)
        {
            // An empty call pushes no page.
            if (tooltipData.Length == 0)
                return;

            Instance._navigation.PushPopupAsync(new TooltipCollectionPage(new List<TooltipData>(tooltipData)));
        }
    }
}
