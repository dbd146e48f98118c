/*
 * Extends the map adapter with custom info windows whose views are bound by MvvmCross to the data
 * context of the annotation behind the marker. The adapter registers itself as the map's info
 * window adapter; for each window requested it replaces the single live binding context and hands
 * it to the subclass to inflate the view. FocusOnAnnotation centres the camera so that the marker
 * sits below the middle of the screen, leaving room for its window, and then opens the window.
 */
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Graphics;
using Android.Views;
using Java.Lang;
using Caldavex.Core.Platform.Map.Interfaces;
using MvvmCross;
using MvvmCross.Base;
using MvvmCross.Platforms.Android;
using MvvmCross.Platforms.Android.Binding.BindingContext;
using MvvmCross.Platforms.Android.Views;

namespace Caldavex.Core.Droid.Implements
{
    public abstract class DroidMapViewWithInfoWindowAdapter<TGeoAnnotation> : DroidMapViewAdapter<TGeoAnnotation>,
        GoogleMap.IOnInfoWindowClickListener, GoogleMap.IInfoWindowAdapter
        where TGeoAnnotation : IGeoAnnotation
    {
        private readonly Context context;
        private Display display;
        /// <summary>
        /// Only one binding context is kept; the previous one is disposed whenever a new window is
        /// built and when the adapter is disposed.
        /// </summary>
        private IMvxAndroidBindingContext infoWindowBindingContext;

        protected DroidMapViewWithInfoWindowAdapter(Context context, GoogleMap googleMap,
            CameraPosition cameraPosition = null) : base(googleMap, cameraPosition)
        {
            this.context = context;
            GoogleMap.SetInfoWindowAdapter(this);
        }

        protected Context Context => context;

        protected override bool ClickMarkerHandled => false;

        public virtual View GetInfoContents(Marker marker)
        {
            // Returning null here, as with a null from GetInfoWindow, makes the map fall back to
            // its default info window.
            return default;
        }

        public View GetInfoWindow(Marker marker)
        {
            if (TryConvertFromMarker(marker, out var annotation))
            {
                // Disposed before the replacement is created, so bindings for a window that has
                // closed do not keep running.
                DisposeInfoWindowBindingContext();

                var layoutInflater = LayoutInflater.From(Context);
                infoWindowBindingContext = new MvxAndroidBindingContext(Context,
                    new MvxSimpleLayoutInflaterHolder(layoutInflater), annotation.DataContext);
                return GetInfoWindow(marker, infoWindowBindingContext);
            }

            return default;
        }

        public void OnInfoWindowClick(Marker marker)
        {
            if (TryConvertFromMarker(marker, out var annotation))
            {
                OnSelectedAnnotation(annotation);
            }
        }

        public virtual void FocusOnAnnotation(TGeoAnnotation annotation)
        {
            ZoomToAnnotation(annotation);
            // Shows the info window right after the camera animation starts, not after it ends.
            GetMarker(annotation).ShowInfoWindow();
        }

        public virtual Marker GetMarker(TGeoAnnotation annotation)
        {
            Markers.TryGetValue(annotation.Id, out var value);
            return value;
        }

        protected abstract View GetInfoWindow(Marker marker, IMvxAndroidBindingContext bindingContext);

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                DisposeInfoWindowBindingContext();
            }
        }

        protected void ZoomToAnnotation(TGeoAnnotation annotation)
        {
            // The display is resolved lazily and cached; if no top activity is available its size
            // stays 0 by 0, the offset is 0, and the marker ends up centred.
            if (display == null &&
                Mvx.IoCProvider.TryResolve<IMvxAndroidCurrentTopActivity>(out var topActivity) &&
                topActivity.Activity != null)
            {
                display = topActivity.Activity.WindowManager.DefaultDisplay;
            }

            var previousCameraZoom = GoogleMap.CameraPosition.Zoom;
            // Zooms to the target level first so that the projection below converts pixels at the
            // zoom the camera will end on.
            GoogleMap.MoveCamera(CameraUpdateFactory.ZoomTo(DefaultZoom));
            var projection = GoogleMap.Projection;

            var latLng = new LatLng(
                annotation.Coordinate.Latitude,
                annotation.Coordinate.Longitude);

            var annotationCenterPoint = projection.ToScreenLocation(latLng);

            var displaySize = new Point();
            display?.GetSize(displaySize);

            // Shifts the point up by the screen height divided by 3.6; on an 1800-pixel-high
            // screen that is -500, so the camera centres 500 pixels above the marker and the
            // marker shows below the middle.
            var displayScreenOffset = new Point(0, (int)(-displaySize.Y / 3.6));
            var newAnnotationCenterPoint = new Point(annotationCenterPoint.X + displayScreenOffset.X,
                annotationCenterPoint.Y + displayScreenOffset.Y);

            var newLatLng = projection.FromScreenLocation(newAnnotationCenterPoint);
            var newCameraPosition = CameraUpdateFactory.NewLatLngZoom(newLatLng, DefaultZoom);

            // The zoom is restored before the animation so that the user sees a smooth move from
            // the original view instead of a jump.
            GoogleMap.MoveCamera(CameraUpdateFactory.ZoomTo(previousCameraZoom));
            GoogleMap.AnimateCamera(newCameraPosition);
        }

        private void DisposeInfoWindowBindingContext()
        {
            infoWindowBindingContext?.DisposeIfDisposable();
        }
    }
}
