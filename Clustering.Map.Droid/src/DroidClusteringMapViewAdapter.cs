/*
 * Binds a list of annotations to clustered map markers. Setting the list removes the markers of
 * the old list, asks the subclass to build one cluster item per annotation, adds each item to the
 * cluster manager and records it by annotation Id, then reclusters and weakly subscribes to the
 * list's change notifications so that later adds, removes and resets update the markers. The
 * cluster manager is created on first use and becomes the map's marker-click and camera-idle
 * listener. Item clicks are mapped back to annotations and raise the selection command and event.
 * The adapter also serves as the renderer's listener, and its hooks defer to the library's
 * defaults.
 */
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Java.Lang;
using Caldavex.Core.Platform.Map.Interfaces;
using Caldavex.Core.Platform.Map.Models;
using MvvmCross.Binding.Attributes;
using MvvmCross.Commands;
using MvvmCross.Platforms.Android.Views;
using MvvmCross.WeakSubscription;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using Com.Google.Maps.Android.Clustering;

namespace Clustering.Map.Droid
{
    public abstract class DroidClusteringMapViewAdapter<TGeoAnnotation> : Java.Lang.Object, IMapAdapter<TGeoAnnotation, IClusterItem>, global::Com.Google.Maps.Android.Clustering.ClusterManager.IOnClusterItemClickListener, global::Clustering.Map.Droid.ClusterRenderer.IClusterRendererListener where TGeoAnnotation : IGeoAnnotation
    {
        /// <summary>
        /// Last camera position assigned; assigning it also moves the map at once, without
        /// animation.
        /// </summary>
        private CameraPosition _cameraPosition;
        /// <summary>
        /// Cluster items keyed by annotation Id, created on first read through Markers; it is the
        /// only link from a clicked item back to its annotation.
        /// </summary>
        private IDictionary<string, IClusterItem> _markers;
        private IList<TGeoAnnotation> _itemsSource;
        /// <summary>
        /// Weak subscription to the current list's change events; it is disposed whenever a
        /// different list is set.
        /// </summary>
        private MvxNotifyCollectionChangedEventSubscription _token;
        /// <summary>
        /// Stays null until ClusterManager is first read, which creates it and wires it to the map.
        /// </summary>
        private ClusterManager _clusterManager;

        protected DroidClusteringMapViewAdapter(Context context, GoogleMap googleMap, CameraPosition cameraPosition = null)
        {
            this.GoogleMap = googleMap;
            this.CameraPosition = cameraPosition;
            this.Context = context;
        }

        /// <summary>
        /// Zoom level that the overlay subclass uses when it centres on a selected annotation.
        /// </summary>
        public virtual float DefaultZoom => 15f;

        [MvxSetToNullAfterBinding]
        public IList<TGeoAnnotation> ItemsSource
        {
            get => _itemsSource;
            // The setter runs the async SetItemSource, so markers may still be added after the
            // setter returns.
            set => SetItemSource(value);
        }

        public MvxCommand<TGeoAnnotation> SelectedAnnotationCommand { get; set; }

        public CameraPosition CameraPosition
        {
            get => _cameraPosition;
            set
            {
                _cameraPosition = value;
                // A null value is ignored by UpdateCamera, so the camera stays where it is.
                UpdateCamera(value, false);
            }
        }

        public virtual bool EnableMoveCameraToInitialState => true;

        protected IDictionary<string, IClusterItem> Markers => _markers ?? (_markers = new Dictionary<string, IClusterItem>());

        /// <summary>
        /// Result of the item-click handler; true tells the library that the click was consumed, so
        /// its default behaviour does not run.
        /// </summary>
        protected virtual bool ClickMarkerHandled => true;

        protected GoogleMap GoogleMap { get; }

        protected Context Context { get; }

        protected ClusterManager ClusterManager
        {
            get
            {
                if (_clusterManager != null)
                {
                    return _clusterManager;
                }

                // The manager is created and configured together, so the first read of
                // ClusterManager also registers it as the map's listeners.
                _clusterManager = CreateClusterManager();
                ConfigureClusterManager(_clusterManager);

                return _clusterManager;
            }
        }

        /// <summary>
        /// False keeps the library's default item styling; an override can edit the options and
        /// return true.
        /// </summary>
        public virtual bool OnBeforeClusterItemRendered(IClusterItem clusterItem,  MarkerOptions marker)
        {
            return false;
        }

        public virtual bool OnBeforeClusterRendered(global::Com.Google.Maps.Android.Clustering.ICluster cluster, MarkerOptions marker)
        {
            return false;
        }

        public virtual bool TryGetClusterColor(int clusterSize, out int? color)
        {
            color = null;

            return false;
        }

        /// <inheritdoc />
        public virtual void MoveCameraTo(MoveCameraParameters parameters, bool animated)
        {
            // A null position from an overridden GetCameraPosition means the camera does not move.
            var camearaPosition = GetCameraPosition(ClusterManager, parameters);

            if (camearaPosition != null)
            {
                UpdateCamera(camearaPosition, animated);
            }
        }

        public bool OnClusterItemClick(Java.Lang.Object p0)
        {
            // The cast assumes that every item in the manager implements IClusterItem, as the
            // items added by AddAnnotation do.
            var marker = (IClusterItem)p0;

            if (TryConvertFromMarker(marker, out TGeoAnnotation annotation))
            {
                OnSelectedAnnotation(annotation);
            }

            // The click result is returned even when the item maps to no annotation and no
            // selection is raised.
            return ClickMarkerHandled;
        }

        /// <inheritdoc />
        public Task<IClusterItem> GetAnnotation(TGeoAnnotation annotation)
        {
            // The subclass builds the item synchronously; the result is wrapped in a task that has
            // already completed.
            return Task.FromResult(GetAnnotation(ClusterManager, annotation));
        }

        /// <summary>
        /// Removes every marker, including those of items that left the list without a Remove
        /// notification, then adds the current list again.
        /// </summary>
        public void ReloadAll()
        {
            RemoveAll(ItemsSource);

            foreach (var marker in Markers.Values.ToList())
            {
                // Each wrapper is disposed once it has been removed from the cluster manager.
                using (marker)
                {
                    ClusterManager.RemoveItem((Java.Lang.Object)marker);
                }
            }

            Markers.Clear();
            // AddAll is not awaited here, so the reload returns while items are still being added;
            // Cluster runs after the last one.
            AddAll(ItemsSource);
        }

        protected virtual CameraPosition GetCameraPosition(ClusterManager clusterManager, MoveCameraParameters parameters)
        {
            // The default ignores the cluster manager and builds the position from the coordinate
            // and zoom alone.
            return CameraPosition.FromLatLngZoom(new LatLng(parameters.Coordinate.Latitude, parameters.Coordinate.Longitude), parameters.Zoom);
        }

        /// <summary>
        /// Scans Markers for the same item instance, then finds the listed annotation with that
        /// entry's Id. It returns false when the item is unknown, its Id has left ItemsSource, or
        /// the match equals the default value.
        /// </summary>
        protected virtual bool TryConvertFromMarker(IClusterItem marker, out TGeoAnnotation annotation)
        {
            foreach (var item in Markers)
            {
                if (marker == item.Value)
                {
                    annotation = ItemsSource.FirstOrDefault(x => x.Id == item.Key);
                    return !Equals(annotation, default(TGeoAnnotation));
                }
            }

            annotation = default;

            return false;
        }

        protected abstract IClusterItem GetAnnotation(ClusterManager clusterManager, TGeoAnnotation annotation);

        /// <summary>
        /// Steps run in order: build the item, add it to the manager, let the subclass configure
        /// it, then record it by Id. Callers run Cluster afterwards.
        /// </summary>
        protected virtual async Task AddAnnotation(TGeoAnnotation annotation)
        {
            var marker = await GetAnnotation(annotation);

            this.ClusterManager.AddItem((Java.Lang.Object)marker);

            this.ConfigureMarker(marker, annotation);

            // The indexer overwrites any earlier entry that has the same Id.
            this.Markers[annotation.Id] = marker;
        }

        protected virtual void RemoveAnnotation(TGeoAnnotation annotation)
        {
            // Ids with no recorded marker are ignored, so removing twice is harmless.
            if (Markers.ContainsKey(annotation.Id))
            {
                using (var marker = Markers[annotation.Id])
                {
                    Markers.Remove(annotation.Id);
                    ClusterManager.RemoveItem((Java.Lang.Object)marker);
                }
            }
        }

        protected virtual ClusterManager CreateClusterManager()
        {
            return new ClusterManager(Context, GoogleMap);
        }

        /// <summary>
        /// The map's marker clicks and camera-idle events go to the cluster manager, which
        /// reclusters when the camera stops and passes item clicks back to this adapter. A null
        /// renderer keeps the library's default renderer.
        /// </summary>
        protected virtual void ConfigureClusterManager(ClusterManager clusterManager)
        {
            clusterManager.SetOnClusterItemClickListener(this);

            var renderer = CreateClusterRenderer(clusterManager);

            if (renderer != null)
            {
                clusterManager.Renderer = renderer;
            }

            GoogleMap.SetOnMarkerClickListener(clusterManager);
            GoogleMap.SetOnCameraIdleListener(clusterManager);
        }

        protected virtual ClusterRenderer CreateClusterRenderer(ClusterManager clusterManager)
        {
            return new ClusterRenderer(Context, GoogleMap, clusterManager, this);
        }

        protected virtual void ConfigureMarker(IClusterItem marker, TGeoAnnotation annotation)
        {
        }

        protected void OnSelectedAnnotation(TGeoAnnotation annotation)
        {
            // The handler is copied before the command runs, so subscribers see a consistent
            // invocation list.
            var handler = SelectedAnnotation;

            SelectedAnnotationCommand?.Execute(annotation);

            handler?.Invoke(this, annotation);
        }

        /// <summary>
        /// Runs as async void, so the caller continues at the first await. Setting the same
        /// instance again does nothing.
        /// </summary>
        protected virtual async void SetItemSource(
            IList<TGeoAnnotation> value)
        {
            if (Equals(_itemsSource, value))
            {
                return;
            }

            if (_token != null)
            {
                _token.Dispose();
                _token = null;
            }

            // The old list's markers are removed before the field changes; with no old list,
            // RemoveAll falls back to ItemsSource, which is also null, and returns.
            RemoveAll(_itemsSource);
            _itemsSource = value;
            await AddAll(_itemsSource);

            if (_itemsSource is INotifyCollectionChanged notifyCollection)
            {
                // The weak subscription keeps the list from holding this adapter alive.
                _token = notifyCollection.WeakSubscribe(HandleChangeMessage);
            }

            if (EnableMoveCameraToInitialState)
            {
                MoveCameraToInitialState();
            }
        }

        /// <summary>
        /// A null argument falls back to ItemsSource. Items are added one after another in list
        /// order, and the manager reclusters once at the end.
        /// </summary>
        private async Task AddAll(IList<TGeoAnnotation> items)
        {
            if (items == null)
            {
                items = ItemsSource;
            }

            if (items == null)
            {
                return;
            }

            foreach (var item in items)
            {
                await AddAnnotation(item);
            }

            ClusterManager.Cluster();
        }

        /// <summary>
        /// Mirrors AddAll's null fallback but does not recluster; callers decide when to run
        /// Cluster.
        /// </summary>
        private void RemoveAll(IList<TGeoAnnotation> items)
        {
            if (items == null)
            {
                items = ItemsSource;
            }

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

            var movingCameraArgs = CameraUpdateFactory.NewCameraPosition(position);

            if (animated)
            {
                GoogleMap.AnimateCamera(movingCameraArgs);
            }
            else
            {
                GoogleMap.MoveCamera(movingCameraArgs);
            }
        }

        private void MoveCameraToInitialState()
        {
            // Nothing is framed until at least one marker has been recorded.
            if (ItemsSource == null || Markers.Count == 0)
            {
                return;
            }

            // A single marker is selected rather than framed; the overlay subclass can turn that
            // selection into a camera move.
            if (Markers.Count == 1)
            {
                if (this.TryConvertFromMarker(Markers.First().Value, out var annotation))
                {
                    this.OnSelectedAnnotation(annotation);
                }
            }
            else
            {
                var boundsBuilder = new LatLngBounds.Builder();

                foreach (var marker in Markers.Values)
                {
                    boundsBuilder.Include(marker.Position);
                }

                // Bounds cover every marker's position, with 150 pixels of padding around the
                // edges.
                var initialCameraArgs = CameraUpdateFactory.NewLatLngBounds(boundsBuilder.Build(), 150);

                GoogleMap.MoveCamera(initialCameraArgs);
            }
        }

        private async void HandleChangeMessage(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Add and Remove update only the items affected, then recluster. Replace and Reset
            // rebuild every marker. Move needs nothing, because markers do not depend on list
            // order.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    var addTasks = new List<Task>();
                    foreach (var item in e.NewItems.Cast<TGeoAnnotation>())
                    {
#pragma warning disable 4014
                        // Added without waiting on each other, so items from one Add notification
                        // may be added in parallel; Cluster runs once all of them are added.
                        addTasks.Add(this.AddAnnotation(item));
#pragma warning restore 4014
                    }

                    await Task.WhenAll(addTasks);
                    ClusterManager.Cluster();
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (var item in e.OldItems.Cast<TGeoAnnotation>())
                    {
                        this.RemoveAnnotation(item);
                    }

                    ClusterManager.Cluster();
                    break;
                case NotifyCollectionChangedAction.Replace:
                case NotifyCollectionChangedAction.Reset:
                    this.ReloadAll();
                    break;
                case NotifyCollectionChangedAction.Move:
                    break;
                default:
                    // Any action value outside the known ones throws.
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Raised after SelectedAnnotationCommand, each time an annotation is selected.
        /// </summary>
        public event EventHandler<TGeoAnnotation> SelectedAnnotation;
    }
}
