using System;
using Xamarin.Forms;

namespace Obdedor.Helpers
{
    /// <summary>
    /// The app's settings, kept in the platform's settings storage (Application.Current.Properties)
    /// and saved on each change so they survive a restart.
    /// </summary>
    public static class Settings
    {
        /// <summary>
        /// Shows the feedback item of the bug-reporting SDK; on unless turned off.
        /// </summary>
        public static bool DravavexEnabled
        {
            get => Get(nameof(DravavexEnabled), true);
            set => Set(nameof(DravavexEnabled), value);
        }

        public static DateTime ShownFillInReminder
        {
            get => Get(nameof(ShownFillInReminder), DateTime.MinValue);
            set => Set(nameof(ShownFillInReminder), value);
        }

        /// <summary>
        /// Comma-separated keys of the tooltips already shown; never null.
        /// </summary>
        public static string ShownTooltips
        {
            get => Get(nameof(ShownTooltips), "");
            set => Set(nameof(ShownTooltips), value ?? "");
        }

        public static string Organization
        {
            get => Get<string>(nameof(Organization), null);
            set => Set(nameof(Organization), value);
        }

        public static string UserName
        {
            get => Get<string>(nameof(UserName), null);
            set => Set(nameof(UserName), value);
        }

        /// <summary>
        /// The token of the current session; null when signed out.
        /// </summary>
        public static string SessionToken
        {
            get => Get<string>(nameof(SessionToken), null);
            set => Set(nameof(SessionToken), value);
        }

        /// <summary>
        /// The server's base address, e.g. "http://host:port"; the API's paths follow it.
        /// </summary>
        public static string ApiAddress
        {
            get => Get<string>(nameof(ApiAddress), null);
            set => Set(nameof(ApiAddress), value);
        }

        private static T Get<T>(string key, T fallback)
        {
            return Application.Current.Properties.TryGetValue(key, out var value) && value != null ? (T)value : fallback;
        }

        private static void Set(string key, object value)
        {
            Application.Current.Properties[key] = value;
            Application.Current.SavePropertiesAsync();
        }
    }
}
