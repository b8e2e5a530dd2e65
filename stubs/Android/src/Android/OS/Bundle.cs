// Stand-in for Android.OS.Bundle: a map of named values handed between activities and services.
using System.Collections.Generic;

namespace Android.OS
{
    public class Bundle : Java.Lang.Object
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public string GetString(string key) => _values.TryGetValue(key, out var value) ? value as string : null;

        public void PutString(string key, string value) => _values[key] = value;

        public int GetInt(string key) => _values.TryGetValue(key, out var value) && value is int i ? i : 0;

        public void PutInt(string key, int value) => _values[key] = value;
    }
}
