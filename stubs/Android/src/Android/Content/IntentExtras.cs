// Stand-in for Android.Content.Intent's action and string extras, which implicit intents (GCM's) carry.
using Android.OS;

namespace Android.Content
{
    public partial class Intent
    {
        public Intent(string action)
        {
            Action = action;
        }

        public string Action { get; }

        public Intent PutExtra(string name, string value)
        {
            (Extras ??= new Bundle()).PutString(name, value);
            return this;
        }

        public string GetStringExtra(string name) => Extras?.GetString(name);
    }
}
