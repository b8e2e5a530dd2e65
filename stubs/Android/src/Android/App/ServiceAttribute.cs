// Stand-in for Android.App.ServiceAttribute: declares a service (Android's manifest entry).
using System;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public bool Exported { get; set; }
    }
}
