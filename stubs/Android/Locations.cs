/*
 * Stand-in for the device (Android.Locations): the location service. Its position is what the
 * host sets, like an emulator's geo fix (SetTestProviderLocation); a single-update request is
 * answered with that position, or with OnProviderDisabled while the provider is disabled.
 */
using System.Collections.Generic;
using Android.OS;

namespace Android.Locations
{
    public enum Availability
    {
        OutOfService,
        TemporarilyUnavailable,
        Available
    }

    public interface ILocationListener
    {
        void OnLocationChanged(Location location);
        void OnProviderDisabled(string provider);
        void OnProviderEnabled(string provider);
        void OnStatusChanged(string provider, Availability status, Bundle extras);
    }

    public class Location
    {
        public Location(string provider)
        {
            Provider = provider;
        }

        public string Provider { get; }
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }

    /// <summary>
    /// The context is ignored, and none of Android's Geocoder lookups, such as GetFromLocation,
    /// exist here.
    /// </summary>
    public class Geocoder
    {
        public Geocoder(Android.Content.Context context)
        {
        }
    }

    public class LocationManager : Java.Lang.Object
    {
        public const string NetworkProvider = "network";

        private readonly Dictionary<string, bool> _enabled = new Dictionary<string, bool> { { NetworkProvider, true } };
        private readonly Dictionary<string, Location> _locations = new Dictionary<string, Location>();
        private readonly List<KeyValuePair<string, ILocationListener>> _waiting = new List<KeyValuePair<string, ILocationListener>>();

        public bool IsProviderEnabled(string provider)
        {
            return _enabled.TryGetValue(provider, out var enabled) && enabled;
        }

        public void SetTestProviderEnabled(string provider, bool enabled)
        {
            _enabled[provider] = enabled;
        }

        public void SetTestProviderLocation(string provider, Location location)
        {
            _locations[provider] = location;
            foreach (var request in _waiting.FindAll(w => w.Key == provider))
            {
                _waiting.Remove(request);
                request.Value.OnLocationChanged(location);
            }
        }

        /// <summary>
        /// The listener is called at once on the calling thread and the looper is ignored, while
        /// Android delivers the update later through the given looper.
        /// </summary>
        public void RequestSingleUpdate(string provider, ILocationListener listener, Looper looper)
        {
            if (!IsProviderEnabled(provider))
            {
                listener.OnProviderDisabled(provider);
            }
            else if (_locations.TryGetValue(provider, out var location))
            {
                listener.OnLocationChanged(location);
            }
            else
            {
                _waiting.Add(new KeyValuePair<string, ILocationListener>(provider, listener));
            }
        }

        public void RemoveUpdates(ILocationListener listener)
        {
            _waiting.RemoveAll(w => w.Value == listener);
        }
    }
}
