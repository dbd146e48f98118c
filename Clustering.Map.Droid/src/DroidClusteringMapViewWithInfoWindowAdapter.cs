/*
 * Adds bound info windows to the clustering adapter. When the cluster manager is configured, the
 * map's info window adapter and info-window clicks are routed through the cluster manager, and
 * this adapter is set on the item marker collection. GetInfoWindow maps a marker to its cluster
 * item and annotation, then builds a binding context over the annotation's DataContext for the
 * subclass view. Clicking the window selects the annotation.
 */
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Views;
using Com.Google.Maps.Android.Clustering;
using Caldavex.Core.Platform.Map.Interfaces;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Platforms.Android;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Views;

namespace Clustering.Map.Droid
{
    public abstract class DroidClusteringMapViewWithInfoWindowAdapter<TGeoAnnotation> :
        DroidClusteringMapViewAdapter<TGeoAnnotation>, ClusterManager.IOnClusterItemInfoWindowClickListener, GoogleMap.IInfoWindowAdapter where TGeoAnnotation : IGeoAnnotation
    {
        /// <summary>
        /// Holds the binding context of the window shown most recently; each new window disposes
        /// the previous one.
        /// </summary>
        private IMvxAndroidBindingContext _infoWindowBindingContext;

        protected DroidClusteringMapViewWithInfoWindowAdapter(Context context, GoogleMap googleMap, CameraPosition cameraPosition = null)
            : base(context, googleMap, cameraPosition)
        {
        }

        /// <summary>
        /// False lets the library's default marker click run, which opens the info window.
        /// </summary>
        protected override bool ClickMarkerHandled => false;

        /// <summary>
        /// The map calls this only when GetInfoWindow returns null; null here keeps the map's
        /// default window.
        /// </summary>
        public virtual View GetInfoContents(Marker marker)
        {
            return null;
        }

        public void OnClusterItemInfoWindowClick(Java.Lang.Object p0)
        {
            var marker = (IClusterItem)p0;

            if (TryConvertFromMarker(marker, out TGeoAnnotation annotation))
            {
                OnSelectedAnnotation(annotation);
            }
        }

        public View GetInfoWindow(Marker marker)
        {
            // Only markers for which the renderer returns an item get a custom window; other
            // markers fall back to GetInfoContents.
            if (!(this.ClusterManager.Renderer is ClusterRenderer renderer
                  && renderer.GetClusterItem(marker) is IClusterItem clusterItem))
            {
                return null;
            }

            if (!TryConvertFromMarker(clusterItem, out TGeoAnnotation annotation))
            {
                return null;
            }

            // The previous window's bindings are disposed before a new context is built.
            this.DisposeInfoWindowBindingContext();
            var layoutInflater = LayoutInflater.From(Context);

            _infoWindowBindingContext = new MvxAndroidBindingContext(Context, new MvxSimpleLayoutInflaterHolder(layoutInflater), annotation.DataContext);

            return this.GetInfoWindow(clusterItem, _infoWindowBindingContext);
        }

        protected override void ConfigureClusterManager(ClusterManager clusterManager)
        {
            base.ConfigureClusterManager(clusterManager);

            GoogleMap.SetInfoWindowAdapter(clusterManager.MarkerManager);
            GoogleMap.SetOnInfoWindowClickListener(clusterManager);
            clusterManager.SetOnClusterItemInfoWindowClickListener(this);

            // Registering on the item marker collection limits this adapter to item markers.
            clusterManager.MarkerCollection.SetOnInfoWindowAdapter(this);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                // Managed disposal also releases the last window's binding context.
                this.DisposeInfoWindowBindingContext();
            }
        }

        private void DisposeInfoWindowBindingContext()
        {
            if (_infoWindowBindingContext != null)
            {
                _infoWindowBindingContext.DisposeIfDisposable();
            }
        }

        protected abstract View GetInfoWindow(IClusterItem marker, IMvxAndroidBindingContext bindingContext);
    }
}
