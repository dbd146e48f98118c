/*
 * Wraps a fixed position, title and optional snippet as an item that the clustering library can
 * group with others and draw on the map.
 */
using Android.Gms.Maps.Model;
using Com.Google.Maps.Android.Clustering;
using Java.Lang;

namespace Clustering.Map.Droid
{
    public class ClusterItem : Object, IClusterItem
    {
        public ClusterItem(System.IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base(handle, transfer)
        {
            // A wrapper built from an existing Java handle gets no position, so it starts at
            // latitude 0, longitude 0, and its title and snippet stay null.
            Position = new LatLng(0, 0);
        }

        public ClusterItem(LatLng position, string title, string snippet = null)
        {
            Position = position;
            this.Title = title;
            this.Snippet = snippet;
        }

        public LatLng Position { get; }

        public string Snippet { get; }

        public string Title { get; }
    }
}
