/*
 * Checks logging, localized text, device location and platform detection on an Android runtime, in
 * the "device" collection. Logger output is captured by swapping Console.Error for a StringWriter
 * and restoring it in finally. The location test drives the system's network test provider and
 * reads back what the app's LocationManager reports and how often it raises its update event.
 */
using System;
using System.IO;
using Android.App;
using Android.Locations;
using Mobile.Util.Common.Hardware;
using Mobile.Util.Common.Localization;
using Mobile.Util.Common.Logging;
using Xunit;

namespace Mobile.Tests
{
    [Collection("device")]
    public class UtilTests
    {
        [Fact]
        public void LoggerWritesLevelFormattedMessageAndException()
        {
            var previous = Console.Error;
            var log = new StringWriter();
            // Console.Error is swapped before logging so the writer catches the output. The old
            // writer comes back even if a call throws.
            Console.SetError(log);
            try
            {
                Logger.Instance.Warn("disk {0} at {1}%", "data", 93);
                // With no arguments the text is written as is, braces and all, as asserted below.
                Logger.Instance.Info("no {0} arguments");
                // The exception's type and message are written along with the formatted text.
                Logger.Instance.Error(new InvalidOperationException("boom"), "failed {0}", "upload");
            }
            finally
            {
                Console.SetError(previous);
            }

            var text = log.ToString();
            Assert.Contains("[Warn] disk data at 93%", text);
            Assert.Contains("[Info] no {0} arguments", text);
            Assert.Contains("[Error] failed upload", text);
            Assert.Contains("InvalidOperationException: boom", text);
        }

        [Fact]
        public void LocalizedTextComesFromStringsAndUnknownKeyStaysKey()
        {
            Assert.Equal("Please enter a first name.", Localize.ErrorTitleFirstNameEmpty.t(Application.Context));
            // The t extension works on any string, and a key with no entry comes back unchanged.
            Assert.Equal("title_no_such_key", "title_no_such_key".t(Application.Context));
        }

        [Fact]
        public void CurrentLocationIsTheDevicePosition()
        {
            // The system LocationManager and the app's class share a name, so both are written
            // with their full namespaces.
            var device = (Android.Locations.LocationManager)Application.Context.GetSystemService(Android.Content.Context.LocationService);
            var manager = new Mobile.Util.Common.Hardware.LocationManager();
            var updates = 0;
            manager.OnLocationUpdate += (s, e) => updates++;

            device.SetTestProviderEnabled(Android.Locations.LocationManager.NetworkProvider, true);
            Assert.True(manager.LocationServicesEnabled());
            device.SetTestProviderLocation(Android.Locations.LocationManager.NetworkProvider, new Location("network") { Latitude = 40.5, Longitude = -74.25 });
            manager.StartGetCurrentLocation();
            // The expected values are double.ToString in the current culture, the same form the
            // manager reports.
            Assert.Equal((40.5).ToString(), manager.CurrentLatitude);
            Assert.Equal((-74.25).ToString(), manager.CurrentLongitude);

            device.SetTestProviderLocation(Android.Locations.LocationManager.NetworkProvider, new Location("network") { Latitude = 34.1, Longitude = -118.3 });
            manager.StartGetCurrentLocation();
            Assert.Equal((34.1).ToString(), manager.CurrentLatitude);

            device.SetTestProviderEnabled(Android.Locations.LocationManager.NetworkProvider, false);
            Assert.False(manager.LocationServicesEnabled());
            // With the provider off, the manager reports a null latitude. The update event still
            // fired for all three StartGetCurrentLocation calls.
            manager.StartGetCurrentLocation();
            Assert.Null(manager.CurrentLatitude);
            Assert.Equal(3, updates);
            // The provider is turned back on for later tests on the device.
            device.SetTestProviderEnabled(Android.Locations.LocationManager.NetworkProvider, true);
        }

        [Fact]
        public void DeviceIsAndroid()
        {
            Assert.Equal("Android", Device.Platform);
            Assert.True(Device.IsAndroid);
            Assert.False(Device.IsIOS);
        }
    }
}
