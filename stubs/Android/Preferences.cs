/*
 * Stand-in for the device (Android.Content shared preferences, Android.Preferences): the app's
 * default preferences, a process-wide key/value store.
 */
using System.Collections.Generic;
using Android.Content;

namespace Android.Content
{
    public interface ISharedPreferences
    {
        ISharedPreferencesEditor Edit();
        string GetString(string key, string defValue);
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        bool Commit();
    }
}

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        private static readonly SharedPreferences Defaults = new SharedPreferences();

        /// <summary>
        /// Ignores the context and keeps values in memory for this process only, where Android
        /// stores them on disk.
        /// </summary>
        public static ISharedPreferences GetDefaultSharedPreferences(Context context)
        {
            return Defaults;
        }

        private class SharedPreferences : ISharedPreferences
        {
            private readonly Dictionary<string, string> _values = new Dictionary<string, string>();

            public ISharedPreferencesEditor Edit()
            {
                return new Editor(this);
            }

            public string GetString(string key, string defValue)
            {
                lock (_values)
                {
                    return _values.TryGetValue(key, out var value) ? value : defValue;
                }
            }

            private class Editor : ISharedPreferencesEditor
            {
                private readonly SharedPreferences _preferences;
                private readonly Dictionary<string, string> _pending = new Dictionary<string, string>();

                public Editor(SharedPreferences preferences)
                {
                    _preferences = preferences;
                }

                public ISharedPreferencesEditor PutString(string key, string value)
                {
                    // A null value is kept and later read back as null, where Android treats
                    // putting null as removing the key.
                    _pending[key] = value;
                    return this;
                }

                public bool Commit()
                {
                    lock (_preferences._values)
                    {
                        foreach (var pair in _pending)
                        {
                            _preferences._values[pair.Key] = pair.Value;
                        }
                    }
                    return true;
                }
            }
        }
    }
}
