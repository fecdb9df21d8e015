/*
 * Gets one network-based location fix from the Android location service and exposes it as latitude
 * and longitude strings. StartGetCurrentLocation clears the previous results, sets a waiting flag
 * and registers this object as a single-update listener. Android then calls back into
 * OnLocationChanged or OnProviderDisabled. Whichever callback arrives first clears the flag,
 * raises OnLocationUpdate and unregisters the listener. Callers should subscribe to
 * OnLocationUpdate before starting a request and read the properties inside the handler.
 */
using System;
using Android.Locations;
using Android.OS;
using Mobile.Util.Common.Logging;
using Android.App;
using Android.Content;

namespace Mobile.Util.Common.Hardware
{
    public class LocationManager : Java.Lang.Object, ILocationListener
    {
        private Android.Locations.LocationManager _locationManager;
        private Geocoder _geocoder;
        /// <summary>
        /// Shared by the start method and the callbacks so that OnLocationUpdate fires once per
        /// request, even if several callbacks arrive.
        /// </summary>
        private bool _waitingForLocationUpdate;

        public event EventHandler OnLocationUpdate;
        public event EventHandler OnLocationPermissionGranted;

        public string CurrentZipCode { get; private set; }
        public string CurrentState { get; private set; }

        public string CurrentLatitude { get; private set; }
        public string CurrentLongitude { get; private set; }

        public LocationManager()
        {
            _locationManager = Application.Context.GetSystemService(Context.LocationService) as Android.Locations.LocationManager;
            _geocoder = new Geocoder(Application.Context);
        }

        /// <summary>
        /// Checks only the network provider, which is the provider a request uses, so GPS being
        /// enabled does not count here.
        /// </summary>
        public bool LocationServicesEnabled()
        {
            return _locationManager.IsProviderEnabled(
                 Android.Locations.LocationManager.NetworkProvider);
        }

        public void StartGetCurrentLocation()
        {
            // Set before the request is registered so that a callback that arrives right away
            // still sees a pending request.
            _waitingForLocationUpdate = true;

            // Clearing the old values means a handler that runs after a failed request, such as a
            // disabled provider, sees null rather than a stale location.
            this.CurrentZipCode = null;
            this.CurrentState = null;

            this.CurrentLatitude = null;
            this.CurrentLongitude = null;

            var bestProvider = Android.Locations.LocationManager.NetworkProvider;

            Logger.Instance.Info("Using location provider: {0}", bestProvider);

            if (bestProvider != null)
            {
                // Registers this object for one fix; the result arrives through OnLocationChanged.
                _locationManager.RequestSingleUpdate(bestProvider, this, null);
            }
            else
            {
                Logger.Instance.Info("No location provider available.");

                _waitingForLocationUpdate = true;
                this.OnLocationUpdate?.Invoke(this, EventArgs.Empty);
            }
        }

        public void OnProviderEnabled(string provider)
        {
            Logger.Instance.Info("Location provider enabled: {0}", provider);
        }
        public void OnProviderDisabled(string provider)
        {
            Logger.Instance.Info("Location provider disabled: {0}", provider);

            // Reports completion only when a request is pending, with the coordinates still null,
            // and then stops listening.
            if (_waitingForLocationUpdate)
            {
                _waitingForLocationUpdate = false;
                OnLocationUpdate?.Invoke(this, EventArgs.Empty);

                _locationManager.RemoveUpdates(this);
            }
        }

        public void OnStatusChanged(string provider, Availability status, Bundle extras)
        {
            Logger.Instance.Info("Location provider status changed: provider={0}, new status={1}", provider, status.ToString());
        }

        public void OnLocationChanged(Android.Locations.Location location)
        {
            Logger.Instance.Info("Received location update: provider:{0}", location.Provider);

            if (_waitingForLocationUpdate)
            {
                _waitingForLocationUpdate = false;

                // double.ToString uses the current culture, so a latitude of 47.5 may come out as
                // "47,5" in some locales.
                this.CurrentLatitude = location.Latitude.ToString();
                this.CurrentLongitude = location.Longitude.ToString();

                OnLocationUpdate?.Invoke(this, EventArgs.Empty);

            }

            // Unregisters even when no request is pending, so a stray update does not keep the
            // listener attached.
            _locationManager.RemoveUpdates(this);
        }
    }
}
