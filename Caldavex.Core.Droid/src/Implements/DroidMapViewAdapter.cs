/*
 * Keeps a Google Map's markers in step with a bound list of geo annotations, with one marker for
 * each annotation Id. Setting ItemsSource removes the old markers, adds one per item through the
 * subclass's abstract GetAnnotation, and subscribes weakly to collection changes so that later
 * adds, removes and resets update the map. Marker taps are mapped back to their annotation and
 * reported through both SelectedAnnotationCommand and the SelectedAnnotation event. The camera can
 * be set directly, moved on request, or fitted to all markers after a new list is bound.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Java.Lang;
using Caldavex.Core.Droid.Custom.Listeners;
using Caldavex.Core.Platform.Map.Interfaces;
using Caldavex.Core.Platform.Map.Models;
using MvvmCross.Binding;
using MvvmCross.Binding.Attributes;
using MvvmCross.Commands;
using MvvmCross.WeakSubscription;
using Exception = System.Exception;

namespace Caldavex.Core.Droid.Implements
{
    public abstract class DroidMapViewAdapter<TGeoAnnotation> : Java.Lang.Object,
        IMapAdapter<TGeoAnnotation, MarkerOptions>
        where TGeoAnnotation : IGeoAnnotation
    {
        private CameraPosition cameraPosition;
        /// <summary>
        /// Maps annotation Id to its marker; TryConvertFromMarker relies on it to turn a tapped
        /// marker back into an annotation.
        /// </summary>
        private IDictionary<string, Marker> markers;
        /// <summary>
        /// Weak subscription to the current list's change events. It is disposed before a new list
        /// is bound so that the old list stops driving the map.
        /// </summary>
        private MvxNotifyCollectionChangedEventSubscription token;

        protected DroidMapViewAdapter(GoogleMap googleMap, CameraPosition cameraPosition = null)
        {
            GoogleMap = googleMap;
            // Goes through the property setter, so a non-null initial position moves the camera at
            // once, without animation.
            CameraPosition = cameraPosition;
            GoogleMap.SetOnMarkerClickListener(new MapOnMarkerClickListener(OnMarkerClick));
            GoogleMap.SetOnMapClickListener(new MapOnMapClickListener(OnMapClick));
        }

        protected GoogleMap GoogleMap { get; private set; }

        /// <summary>
        /// Used for single-marker framing and annotation focusing; subclasses may override it.
        /// </summary>
        public virtual float DefaultZoom => 15;

        private IList<TGeoAnnotation> itemsSource;

        [MvxSetToNullAfterBindingAttribute]
        public IList<TGeoAnnotation> ItemsSource
        {
            get => itemsSource;
            // Delegates to an async void method, so the markers are still being added after the
            // setter returns.
            set => SetItemSource(value);
        }

        public MvxCommand<TGeoAnnotation> SelectedAnnotationCommand { get; set; }

        public CameraPosition CameraPosition
        {
            get => cameraPosition;
            set
            {
                cameraPosition = value;
                UpdateCamera(value, false);
            }
        }

        public virtual bool EnableMoveCameraToInitialState => true;

        /// <summary>
        /// Created lazily, so this property never returns null.
        /// </summary>
        protected IDictionary<string, Marker> Markers =>
            markers ?? (markers = new Dictionary<string, Marker>());

        protected virtual bool ClickMarkerHandled => true;

        public event EventHandler<TGeoAnnotation> SelectedAnnotation;

        protected abstract Task<MarkerOptions> GetAnnotation(GoogleMap googleMap, TGeoAnnotation annotation);

        public void Dispose()
        {
            // Clearing the map reference makes an AddAnnotation that is still awaiting its options
            // return instead of adding a marker to a disposed map.
            GoogleMap = null;
            base.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public virtual void MoveCameraTo(MoveCameraParameters parameters, bool animated)
        {
            // A null result from an override means the camera is left where it is.
            var target = GetCameraPosition(GoogleMap, parameters);
            if (target != null)
            {
                UpdateCamera(target, animated);
            }
        }

        public async Task<MarkerOptions> GetAnnotation(TGeoAnnotation annotation)
        {
            return await GetAnnotation(GoogleMap, annotation);
        }

        public virtual async void ReloadAll()
        {
            // Copied with ToList before the loop because the dictionary is cleared right after.
            // Errors from removing the native marker are ignored so that every wrapper is still
            // disposed.
            foreach (var marker in Markers.Values.ToList())
            {
                try { marker.Remove(); } catch (Exception) { }
                marker.Dispose();
            }
            Markers.Clear();
            // Passing ItemsSource rebuilds the markers from the current list in order.
            await AddAll(ItemsSource);
        }

        protected virtual CameraPosition GetCameraPosition(GoogleMap googleMap, MoveCameraParameters parameters)
        {
            return CameraPosition.FromLatLngZoom(
                new LatLng(
                    parameters.Coordinate.Latitude,
                    parameters.Coordinate.Longitude),
                parameters.Zoom);
        }

        /// <summary>
        /// Returning true consumes the tap, so the map's default marker behaviour is skipped for
        /// known annotations; unknown markers return false and keep it.
        /// </summary>
        protected virtual bool OnMarkerClick(Marker marker)
        {
            var result = false;
            if (TryConvertFromMarker(marker, out var annotation))
            {
                OnSelectedAnnotation(annotation);
                result = true;
            }
            return result;
        }
        protected virtual void OnMapClick(LatLng obj)
        {
        }

        protected virtual bool TryConvertFromMarker(Marker marker, out TGeoAnnotation annotation)
        {
            // Linear scan comparing native marker Ids. The matching key is then looked up in
            // ItemsSource, so a marker whose annotation left the list yields false.
            foreach (var item in Markers)
            {
                if (marker.Id == item.Value.Id)
                {
                    annotation = ItemsSource
                        .FirstOrDefault(x => x.Id == item.Key);
                    return !Equals(annotation, default(TGeoAnnotation));
                }
            }
            annotation = default;
            return false;
        }

        protected virtual async Task AddAnnotation(TGeoAnnotation annotation)
        {
            // The map is checked only after the await, because the adapter may have been disposed
            // while the options were being built.
            var options = await GetAnnotation(annotation);

            if (GoogleMap == null) return;
            var iconMarker = GoogleMap.AddMarker(options);
            ConfigureMarker(iconMarker, annotation);
            // Indexing by Id replaces any earlier entry with the same Id without removing that
            // earlier marker from the map.
            Markers[annotation.Id] = iconMarker;
        }

        protected virtual void ConfigureMarker(Marker marker, TGeoAnnotation annotation)
        {
        }

        protected virtual void RemoveAnnotation(TGeoAnnotation annotation)
        {
            if (Markers.ContainsKey(annotation.Id))
            {
                // The entry is taken out of the dictionary before the native removal, and the
                // using block disposes the wrapper even if Remove throws.
                using (var marker = Markers[annotation.Id])
                {
                    Markers.Remove(annotation.Id);
                    try { marker.Remove(); } catch (Exception ex) { }
                }
            }
        }

        protected void OnSelectedAnnotation(TGeoAnnotation annotation)
        {
            var handler = SelectedAnnotation;
            // The command runs before the event handlers; the handler is captured first so that an
            // unsubscribe during the command does not affect this call.
            SelectedAnnotationCommand?.Execute(annotation);
            handler?.Invoke(this, annotation);
        }

        protected virtual async void SetItemSource(IList<TGeoAnnotation> value)
        {
            // Binding the same list again is a no-op, so no markers are rebuilt.
            if (Equals(itemsSource, value))
            {
                return;
            }

            if (token != null)
            {
                token.Dispose();
                token = null;
            }

            // Removes the markers of the old list before the field changes, since RemoveAll falls
            // back to ItemsSource when given null.
            RemoveAll(itemsSource);
            itemsSource = value;
            await AddAll(itemsSource);

            if (itemsSource is INotifyCollectionChanged changed)
            {
                // Subscribed only after the initial adds finish, using a weak subscription so the
                // list does not keep the adapter alive.
                token = changed.WeakSubscribe(HandleChangeMessage);
            }

            if (EnableMoveCameraToInitialState)
            {
                MoveCameraToInitialState();
            }
        }

        private async Task AddAll(IList<TGeoAnnotation> items)
        {
            // A null argument falls back to the bound list; if both are null nothing is added.
            items = items ?? ItemsSource;
            if (items == null)
            {
                return;
            }

            foreach (var item in items)
            {
                await AddAnnotation(item);
            }
        }

        private void RemoveAll(IList<TGeoAnnotation> items)
        {
            items = items ?? ItemsSource;
            if (items == null)
            {
                return;
            }

            foreach (var item in items)
            {
                RemoveAnnotation(item);
            }
        }

        private void UpdateCamera(CameraPosition position, bool animated)
        {
            if (position == null)
            {
                return;
            }

            var cameraUpdate = CameraUpdateFactory.NewCameraPosition(position);
            if (animated)
            {
                GoogleMap.AnimateCamera(cameraUpdate);
            }
            else
            {
                GoogleMap.MoveCamera(cameraUpdate);
            }
        }

        private void MoveCameraToInitialState()
        {
            // With one marker the camera animates to it at DefaultZoom. With several it jumps,
            // without animation, to bounds that contain them all, with 150 pixels of padding.
            if (ItemsSource == null || Markers.Count == 0)
            {
                return;
            }

            if (Markers.Count == 1)
            {
                var marker = Markers.First();
                var camera = CameraUpdateFactory.NewLatLngZoom(marker.Value.Position, DefaultZoom);
                GoogleMap.AnimateCamera(camera);
            }
            else
            {
                var builder = new LatLngBounds.Builder();
                foreach (var marker in Markers.Values)
                {
                    builder.Include(marker.Position);
                }
                var camera = CameraUpdateFactory.NewLatLngBounds(builder.Build(), 150);
                GoogleMap.MoveCamera(camera);
            }
        }

        private void HandleChangeMessage(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // AddAnnotation is started without being awaited, so several markers may be
                    // built at the same time.
                    foreach (var item in e.NewItems.Cast<TGeoAnnotation>())
                    {
                        AddAnnotation(item);
                    }
                    break;

                case NotifyCollectionChangedAction.Remove:
                    foreach (var item in e.OldItems.Cast<TGeoAnnotation>())
                    {
                        RemoveAnnotation(item);
                    }
                    break;

                // Moves are ignored because markers are keyed by Id and list order does not affect
                // them.
                case NotifyCollectionChangedAction.Move:
                    break;

                case NotifyCollectionChangedAction.Replace:
                // Replace and Reset discard every marker and rebuild from the whole list.
                case NotifyCollectionChangedAction.Reset:
                    ReloadAll();
                    break;

                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
    }
}
