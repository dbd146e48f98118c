/*
 * Adapts a GeoAnnotation into a Google Maps clustering item, taking its LatLng from the
 * annotation's coordinate and carrying mutable selection and image state for the renderer.
 */
using Android.Gms.Maps.Model;
using Com.Google.Maps.Android.Clustering;
using Caldavex.Core.Platform.Map;

namespace Caldavex.Core.Droid.Implements
{
    public class ClusterItem : Java.Lang.Object, IClusterItem
    {
        public GeoAnnotation Entity { get; }
        public LatLng Position { get; }
        public string Snippet { get; }
        public string Title { get; }
        public bool Selected { get; set; }
        public string CurrentImage { get; set; }

        /// <summary>
        /// Snippet is set to null and Title is never assigned, so both read as null; Selected
        /// starts false.
        /// </summary>
        public ClusterItem(GeoAnnotation model)
        {
            Entity = model;
            Position = new LatLng(model.Coordinate.Latitude, model.Coordinate.Longitude);
            Snippet = null;
            Selected = false;
        }
    }
}
