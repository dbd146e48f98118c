/*
 * Extends the library's default cluster renderer so that a listener, in practice the map adapter,
 * can take over marker styling. Each rendering hook asks the listener first. The default rendering
 * runs only when the listener returns false or, for colours, supplies no value.
 */
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Com.Google.Maps.Android.Clustering;
using Com.Google.Maps.Android.Clustering.View;
using Java.Lang;

namespace Clustering.Map.Droid
{
    public class ClusterRenderer : DefaultClusterRenderer
    {
        private readonly IClusterRendererListener clusterRendererListener;

        protected ClusterRenderer(System.IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public ClusterRenderer(Context p0, GoogleMap p1, ClusterManager p2, IClusterRendererListener clusterRendererListener) : base(p0, p1, p2)
        {
            this.clusterRendererListener = clusterRendererListener;
        }

        protected override void OnBeforeClusterItemRendered(Object p0, MarkerOptions p1)
        {
            // A true result means the listener has already filled the marker options for this
            // item, so the default item styling is skipped.
            if (!this.clusterRendererListener.OnBeforeClusterItemRendered((IClusterItem)p0, p1))
            {
                base.OnBeforeClusterItemRendered(p0, p1);
            }
        }

        protected override void OnBeforeClusterRendered(ICluster p0, MarkerOptions p1)
        {
            if (!this.clusterRendererListener.OnBeforeClusterRendered(p0, p1))
            {
                base.OnBeforeClusterRendered(p0, p1);
            }
        }

        protected override int GetColor(int p0)
        {
            // The listener's colour is used only when it returns true and also gives a non-null
            // colour. For example, true with a null colour still falls back to the default colour
            // for that cluster size.
            if (this.clusterRendererListener.TryGetClusterColor(p0, out var color))
            {
                if (color != null)
                {
                    return (int)color;
                }
            }

            return base.GetColor(p0);
        }

        /// <summary>
        /// Each hook returns true when it has handled the case itself. The colour hook receives the
        /// number of items in the cluster.
        /// </summary>
        public interface IClusterRendererListener
        {
            bool OnBeforeClusterItemRendered(IClusterItem clusterItem, MarkerOptions marker);

            bool OnBeforeClusterRendered(ICluster cluster, MarkerOptions marker);

            bool TryGetClusterColor(int clusterSize, out int? color);
        }
    }
}
