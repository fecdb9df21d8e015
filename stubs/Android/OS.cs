/*
 * Stand-in for the device (Android.OS): Bundle, a key/value set, and Looper, only passed along.
 */
using System.Collections.Generic;

namespace Android.OS
{
    public class Bundle
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public void PutString(string key, string value)
        {
            _values[key] = value;
        }

        public string GetString(string key)
        {
            return _values.TryGetValue(key, out var value) ? value as string : null;
        }

        public void PutBoolean(string key, bool value)
        {
            _values[key] = value;
        }

        public bool GetBoolean(string key, bool defaultValue)
        {
            return _values.TryGetValue(key, out var value) && value is bool b ? b : defaultValue;
        }
    }

    public class Looper
    {
    }
}

namespace Android.OS
{
    public static class Build
    {
        /// <summary>
        /// Gives a fixed "unknown" here, where Android gives the device's maker; Model and Release
        /// below read the host machine instead.
        /// </summary>
        public static string Manufacturer => "unknown";
        public static string Model => System.Environment.MachineName;

        public static class VERSION
        {
            public static string Release => System.Environment.OSVersion.Version.ToString();
        }
    }
}
