/*
 * Shows one merchant's details: a button row, an HTML description and a MapView holding a single
 * marker. The button row is visible only when the model supports phone calls or has a location.
 * The fragment forwards its lifecycle callbacks to the MapView, which then calls OnMapReady.
 * OnMapReady either requests fine location or enables it, then builds a nested adapter whose only
 * item is the view model's GeoAnnotation and which centers the camera on it at DefaultZoom.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Gms.Common;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using AndroidX.Core.Content;
using AndroidX.Core.Text;
using Caldavex.Core.Droid.Helpers;
using Caldavex.Core.Droid.Implements;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.Merchants.Droid.Facades;
using Caldavex.Module.Merchants.ViewModels;
using Caldavex.Module.Merchants.ViewModels.Elements;
using Caldavex.Module.Merchants.ViewModels.Interfaces;
using MvvmCross.Platforms.Android;
using MvvmCross.ViewModels;

namespace Caldavex.Module.Merchants.Droid.Views
{
    [Register(nameof(MerchantDetailFragment))]
    public class MerchantDetailFragment : BaseFragment<IMerchantDetailsViewModel>, IOnMapReadyCallback
    {
        #region Constants

        /// <summary>
        /// Request code passed with the fine location permission request in OnMapReady.
        /// </summary>
        private const int LocationRequestCode = 1432;

        #endregion

        /// <summary>
        /// Rebuilt on every OnMapReady; the previous instance is disposed first.
        /// </summary>
        private MerchantsMapAdapter _adapter;
        private GoogleMap _map;
        private MapView _mapView;

        #region Properties

        protected override int FragmentId => Resource.Layout.merchants_detail_view;

        #endregion

        #region Event Handlers

        /// <summary>
        /// On API 23 and later without a fine location grant, only the request is sent and location
        /// stays off here; otherwise the location layer is switched on at once.
        /// </summary>
        public void OnMapReady(GoogleMap googleMap)
        {
            _map = googleMap;

            if (Build.VERSION.SdkInt >= BuildVersionCodes.M
                && ContextCompat.CheckSelfPermission(Context, Android.Manifest.Permission.AccessFineLocation)
                    != Android.Content.PM.Permission.Granted)
            {
                RequestPermissions(new[] { Android.Manifest.Permission.AccessFineLocation }, LocationRequestCode);
            }
            else
            {
                EnableUserLocationOnMap();
            }

            _map.UiSettings.CompassEnabled = true;

            // Disposing first keeps a repeated map callback from leaving two adapters attached to
            // the same map.
            _adapter?.Dispose();

            // The true argument lets the adapter move the camera to its initial state when data
            // loads.
            _adapter = new MerchantsMapAdapter(Context, _map, ViewModel, true);
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState)
        {
            base.OnViewCreated(view, savedInstanceState);

            // The container is hidden only when the model has neither phone support nor a
            // location.
            view.FindViewById(Resource.Id.buttonsContainer).Visibility = ViewModel.Model.IsPhoneSupported || ViewModel.Model.HasLocation ? ViewStates.Visible : ViewStates.Gone;

            try
            {
                // A missing Play Services install is ignored, so the map view is still created and
                // asked for its map below.
                MapsInitializer.Initialize(Activity);
            }
            catch (GooglePlayServicesNotAvailableException)
            {
                /*Nothing*/
            }

            _mapView = view.FindViewById<MapView>(Resource.Id.merchants_map_view);
            // MapView needs OnCreate before GetMapAsync, and it needs each later lifecycle call
            // forwarded, as the overrides below do.
            _mapView.OnCreate(savedInstanceState);
            _mapView.GetMapAsync(this);

            BindDescription(view.FindViewById<TextView>(Resource.Id.merchants_detail_description));
        }

        /// <summary>
        /// Virtual and null-tolerant, so a layout without the description view simply shows no
        /// text; the model's HTML is parsed in compact mode.
        /// </summary>
        public virtual void BindDescription(TextView description)
        {
            if (description != null)
                description.TextFormatted = HtmlCompat.FromHtml(ViewModel.Model.HtmlDescription(), HtmlCompat.FromHtmlModeCompact);
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            _mapView.OnDestroy();
        }

        public override void OnLowMemory()
        {
            base.OnLowMemory();
            _mapView.OnLowMemory();
        }

        public override void OnPause()
        {
            base.OnPause();
            _mapView.OnPause();
        }

        public override void OnResume()
        {
            base.OnResume();
            _mapView.OnResume();
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
			base.OnSaveInstanceState(outState);
			_mapView.OnSaveInstanceState(outState);
		}

        #endregion

        #region Methods

        private void EnableUserLocationOnMap()
        {
            _map.MyLocationEnabled = true;
            _map.UiSettings.MyLocationButtonEnabled = true;
        }

        #endregion

        #region MerchantsMapAdapter

        /// <summary>
        /// Map adapter holding exactly one element, the merchant's GeoAnnotation, so
        /// SelectSingleItem always finds a single item to center on.
        /// </summary>
        private sealed class MerchantsMapAdapter : DroidMapViewAdapter<GeoAnnotationElement>
        {
            public MerchantsMapAdapter(Android.Content.Context context, GoogleMap googleMap, IMerchantDetailsViewModel viewModel, bool enableMoveCameraToInitialState) :
                base(googleMap)
            {
                Context = context;
                EnableMoveCameraToInitialState = enableMoveCameraToInitialState;
                ItemsSource = new List<GeoAnnotationElement> { viewModel.GeoAnnotation };
            }

            private Android.Content.Context Context { get; }
            public override bool EnableMoveCameraToInitialState { get; }

            #region Methods

            /// <inheritdoc />
            public override void ReloadAll()
            {
                base.ReloadAll();

                // Re-centers after a full reload, which could otherwise leave the camera wherever
                // the base reload put it.
                SelectSingleItem();
            }

            private void SelectSingleItem()
            {
                // Only a list of exactly one item is centered; a null, empty or larger list leaves
                // the camera unchanged.
                if (ItemsSource == null || ItemsSource.Count != 1)
                    return;

                var firstItem = ItemsSource.First();

                GoogleMap.MoveCamera(CameraUpdateFactory.NewLatLngZoom(new LatLng(firstItem.Coordinate.Latitude, firstItem.Coordinate.Longitude), DefaultZoom));
            }

            /// <inheritdoc />
            protected override async Task<MarkerOptions> GetAnnotation(GoogleMap googleMap, GeoAnnotationElement annotation)
            {
                var options = new MarkerOptions();
                options.SetPosition(new LatLng(annotation.Coordinate.Latitude, annotation.Coordinate.Longitude));

                if (annotation.DataContext.HasBrandMarker)
                {
                    // The remote bitmap is fetched on the thread pool so the UI thread is not
                    // blocked; when it returns null, the marker keeps the default icon.
                    using var bitmap = await Task.Run(() => MarkerHelper.GetRemoteBitmapMarker(Context, annotation.DataContext.BrandMarker));

                    if (bitmap != null)
                        options.SetIcon(BitmapDescriptorFactory.FromBitmap(bitmap));
                }
                else
                {
                    using TypedValue typedValue = new TypedValue();
                    // Without a brand marker, the pin drawable comes from the theme attribute; if
                    // the attribute does not resolve, no icon is set.
                    if (this.Context.Theme.ResolveAttribute(Resource.Attribute.belsazo_ic_merchants_pin, typedValue, true))
                        options.SetIcon(BitmapDescriptorFactory.FromResource(typedValue.ResourceId));
                }

                return options;
            }

            /// <inheritdoc />
            protected override void SetItemSource(IList<GeoAnnotationElement> value)
            {
                base.SetItemSource(value);

                // Runs after the base has stored the new list, so the camera follows every new
                // item source.
                SelectSingleItem();
            }

            #endregion
        }

        #endregion
    }
}
