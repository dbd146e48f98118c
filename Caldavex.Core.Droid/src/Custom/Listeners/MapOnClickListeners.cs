/*
 * Adapts delegates to the Google Maps marker-click and map-click listener interfaces, so callers
 * can pass lambdas.
 */
using System;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;

namespace Caldavex.Core.Droid.Custom.Listeners
{
    public class MapOnMarkerClickListener : Java.Lang.Object, GoogleMap.IOnMarkerClickListener
    {
        private readonly Func<Marker, bool> callback;

        public MapOnMarkerClickListener(Func<Marker, bool> callback)
        {
            this.callback = callback;
        }

        public bool OnMarkerClick(Marker marker)
        {
            // Without a callback the click is reported as not consumed, so the map keeps its
            // default marker behavior.
            var result = false;
            if (callback != null)
                result = callback(marker);
            return result;
        }
    }

    public class MapOnMapClickListener : Java.Lang.Object, GoogleMap.IOnMapClickListener
    {

        private readonly Action<LatLng> callback;

        public MapOnMapClickListener(Action<LatLng> callback)
        {
            this.callback = callback;
        }

        public void OnMapClick(LatLng point)
        {
            // A null callback ignores the tap.
            callback?.Invoke(point);
        }
    }
}
