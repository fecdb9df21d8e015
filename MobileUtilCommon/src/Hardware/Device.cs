/*
 * Reports a fixed Android platform: IsAndroid is always true, so IsIOS is false and Platform
 * always returns "Android".
 */
namespace Mobile.Util.Common.Hardware
{
    public class Device
    {
        public static bool IsIOS => !IsAndroid;
        public static bool IsAndroid => true;
        public static bool IsDocApp => false;
        public static bool IsSimulator => false;
        public static string Platform
        {
            get
            {
                if (IsAndroid)
                {
                    return "Android";
                }
                else
                {
                    return "iOS";
                }
            }
        }
    }
}
