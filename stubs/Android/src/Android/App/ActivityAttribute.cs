// Stand-in for Android.App.ActivityAttribute: declares an activity (Android's manifest entry).
using System;
using Android.Content.PM;

namespace Android.App
{
    /// <summary>
    /// Xamarin.Android's attribute has more properties than these five.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }

        public bool MainLauncher { get; set; }

        public string Theme { get; set; }

        public bool NoHistory { get; set; }

        public ConfigChanges ConfigurationChanges { get; set; }
    }
}
