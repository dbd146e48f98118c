using System;
using System.Threading.Tasks;
using Caldavex.Core.Extensions;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Decorators;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.PublicApi.SDK;
using MvvmCross.Logging;
using MvvmCross.Plugin.Location;

namespace Caldavex.Core.Services
{
    /// <summary>
    /// Sends the device location, then stops the watcher and restarts it an hour later, so at most
    /// one fix is posted per cycle.
    /// </summary>
    public class GatewayLocationService : BaseService, IGatewayLocationService
    {
        private readonly IMvxLocationWatcher locationWatcher;
        /// <summary>
        /// Cleared while the one-hour wait runs so Start does nothing until the timer sets it
        /// again.
        /// </summary>
        private bool canStart = true;

        public GatewayLocationService(IAppSettings appSettings, IMvxLocationWatcher locationWatcher, IServiceDecorator serviceDecorator)
            : base(appSettings, serviceDecorator)
        {
            this.locationWatcher = locationWatcher;
        }

        public MvxGeoLocation GetLastLocation()
        {
            // Falls back to the last seen fix when there is no current one; may still return null.
            return locationWatcher.CurrentLocation ?? locationWatcher.LastSeenLocation;
        }

        public Task SendLocationToServer(MvxGeoLocation location, ApiMethodContext context)
        {
            return SendApiMethod(() =>
            {
                var coordinates = location.Coordinates;
                var coordinate = new GeoCoordinateModel
                {
                    Longitude = coordinates.Longitude,
                    Latitude = coordinates.Latitude,
                    Speed = coordinates.Speed,
                    Altitude = coordinates.Altitude,
                    Course = coordinates.Heading,
                    HorizontalAccuracy = coordinates.HeadingAccuracy,
                    VerticalAccuracy = coordinates.AltitudeAccuracy
                };

                return AppSettings.Client.Geo_PostCoordinateAsync(coordinate);
            }, context);
        }

        public void Start()
        {
            // Guards against a second Start while the watcher runs or during the wait.
            if (locationWatcher.Started || !canStart)
            {
                return;
            }

            var options = new MvxLocationOptions {TrackingMode = MvxLocationTrackingMode.Background};
            locationWatcher.Start(options, LocationSuccess, LocationError);
        }

        private void LocationError(MvxLocationError mvxLocationError)
        {
            // An error also schedules a retry an hour later.
            ReRunServiceInTimer();
        }

        /// <summary>
        /// async void: an exception thrown by the send escapes this handler and ReRunServiceInTimer
        /// is skipped.
        /// </summary>
        private async void LocationSuccess(MvxGeoLocation mvxGeoLocation)
        {
            await SendLocationToServer(mvxGeoLocation, ApiMethodContext.Default);
            ReRunServiceInTimer();
        }

        private void ReRunServiceInTimer()
        {
            // Set before Stop so a Start in between cannot restart the watcher.
            canStart = false;
            locationWatcher.Stop();
            // The continuation runs on a thread-pool thread, so Start is called from there.
            Task.Delay(TimeSpan.FromHours(1)).ContinueWith(task =>
            {
                canStart = true;
                Start();
            });
        }
    }
}
