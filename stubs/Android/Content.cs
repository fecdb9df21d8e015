/*
 * Stand-in for the device (Android.Content, Android.Content.Res): the application context, its
 * system services and its string resources, read from the strings.xml files that the libraries
 * ship beside their assemblies (Resources/values/strings.xml in the build output).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;

namespace Android.Content
{
    public class Context
    {
        public const string LocationService = "location";

        private readonly Android.Locations.LocationManager _locationManager = new Android.Locations.LocationManager();

        public string PackageName { get; } = "com.example.mobile";
        public Context ApplicationContext => this;
        public Android.Content.Res.Resources Resources { get; } = new Android.Content.Res.Resources();
        public Android.Content.PM.PackageManager PackageManager { get; } = new Android.Content.PM.PackageManager();

        public Java.Lang.Object GetSystemService(string name)
        {
            // Any name other than LocationService gives null here, while a device also returns its
            // other system services.
            return name == LocationService ? _locationManager : null;
        }

        public string GetString(int resId)
        {
            return Resources.GetString(resId);
        }

        // The libraries ship no color resources, so every id is unknown, as Android reports it.
        public int GetColor(int id)
        {
            throw new Android.Content.Res.Resources.NotFoundException("Color resource ID #0x" + id.ToString("x"));
        }
    }
}

namespace Android.Content.Res
{
    public class Resources
    {
        private const int FirstStringId = 0x7f0e0001;

        private readonly List<KeyValuePair<string, string>> _strings = new List<KeyValuePair<string, string>>();

        public Resources()
        {
            var file = Path.Combine(AppContext.BaseDirectory, "Resources", "values", "strings.xml");
            if (File.Exists(file))
            {
                foreach (var element in XDocument.Load(file).Root.Elements("string"))
                {
                    _strings.Add(new KeyValuePair<string, string>((string)element.Attribute("name"), element.Value));
                }
            }
        }

        /// <summary>
        /// Only strings are found here and defPackage is ignored, while Android also resolves other
        /// resource types, such as drawables, in the named package.
        /// </summary>
        public int GetIdentifier(string name, string defType, string defPackage)
        {
            if (defType != "string")
            {
                return 0;
            }
            var index = _strings.FindIndex(s => s.Key == name);
            return index < 0 ? 0 : FirstStringId + index;
        }

        public string GetString(int id)
        {
            var index = id - FirstStringId;
            if (index < 0 || index >= _strings.Count)
            {
                throw new NotFoundException("String resource ID #0x" + id.ToString("x"));
            }
            return _strings[index].Value;
        }

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }
    }
}
