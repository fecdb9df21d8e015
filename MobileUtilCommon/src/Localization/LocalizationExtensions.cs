/*
 * Extension that maps a string-resource name to its translated text in the given context and falls
 * back to the name itself.
 */
using System;
using System.Text;
using Android.Content;

namespace Mobile.Util.Common.Localization
{
    public static class LocalizationExtensions
    {
        public static String t(this String key, Context context)
        {
            var identifier = context.Resources.GetIdentifier(key, "string", context.PackageName);
            var msg        = key;

            try
            {
                // GetIdentifier returns 0 for an unknown name, and GetString then throws, so msg
                // stays as the key.
                msg = context.GetString(identifier);
            }
            catch
            {
                // ignore uncommon key
            }

            return msg;
        }
    }
}
