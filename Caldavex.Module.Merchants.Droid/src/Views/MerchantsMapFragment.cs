/*
 * Shows the merchant list as map markers, with an overlay panel for the selected merchant.
 * MvvmCross binds the view model's Items to the nested adapter's ItemsSource, and
 * ShowMerchantCommand is assigned here so the view model can open an overlay by merchant id.
 * OnDestroyView saves the camera position, the filter and the open overlay fragment in fields that
 * the next OnMapReady reads. The camera jumps to its initial state only when the filter changed or
 * nothing was saved; otherwise the saved position is restored and the saved overlay is reopened.
 * Lifecycle calls are forwarded to the MapView, and the overlay is closed on resume or when the
 * fragment stops being user-visible.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Gms.Common;
using AndroidX.Fragment.App;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Core.Content;
using Android.Content.PM;
using Caldavex.Core.Droid.Helpers;
using Caldavex.Core.Droid.Implements;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.Merchants.Droid.Facades;
using Caldavex.Module.Merchants.Models;
using Caldavex.Module.Merchants.ViewModels;
using Caldavex.Module.Merchants.ViewModels.Elements;
using Caldavex.Module.Merchants.ViewModels.Interfaces;
using Caldavex.Core.Presenters.Attributes;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Commands;
using MvvmCross.Platforms.Android;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.ViewModels;

namespace Caldavex.Module.Merchants.Droid.Views
{
    [PresentationFacade(typeof(MerchantsMapPresentationFacade))]
    [Register(nameof(Caldavex.Module.Merchants.Droid.Views.MerchantsMapFragment))]
    [MvxViewFor(typeof(MerchantsMapViewModel))]
    public class MerchantsMapFragment : BaseFragment<IMerchantsMapViewModel>, IOnMapReadyCallback
    {
        #region Constants

        /// <summary>
        /// Compared against the request code in OnRequestPermissionsResult, so only this fragment's
        /// location request is handled there.
        /// </summary>
        protected const int LocationRequestCode = 1432;

        #endregion

        protected MerchantsMapAdapter _adapter;
        /// <summary>
        /// Filter in effect when the view was last destroyed; compared in OnMapReady to decide
        /// whether the saved camera position still applies.
        /// </summary>
        protected MerchantFilterModel _lastFilterModel;
        /// <summary>
        /// Camera position saved in OnDestroyView; null until the first view teardown.
        /// </summary>
        protected CameraPosition _lastPosition;
        /// <summary>
        /// Overlay fragment that was open at teardown, handed to the next adapter so it opens with
        /// that overlay showing.
        /// </summary>
        protected Fragment _lastOverlayFragment;

        protected GoogleMap _map;
        protected MapView _mapView;

        #region Properties

        protected override int FragmentId => Resource.Layout.merchants_map_view;

        public override bool UserVisibleHint
        {
            get => base.UserVisibleHint;
            // Hiding the fragment closes any open overlay, so it does not reappear stale when the
            // user returns.
            set
            {
                base.UserVisibleHint = value;

                if (!value)
                    CloseOverlayFragment();
            }
        }

        #endregion

        /// <summary>
        /// Moves the view found under id 1 inside the map view: below the view with id 2 when the
        /// flag is true, otherwise to the top of the parent, and always to the right. The margin is
        /// 10 dp on every side, so at a display density of 2.0 it is 20 px. Nothing changes when
        /// the view is missing or its parent is not a RelativeLayout.
        /// </summary>
        private void ZoomControlsBelowLocation(bool locationEnable)
        {
            var zoom = _mapView.FindViewById(1);

            if (zoom?.LayoutParameters is RelativeLayout.LayoutParams)
            {
                var zoomLocParams = (RelativeLayout.LayoutParams)zoom.LayoutParameters;

                if (locationEnable)
                    zoomLocParams.AddRule(LayoutRules.Below, 2);
                else
                    zoomLocParams.AddRule(LayoutRules.AlignParentTop);

                zoomLocParams.AddRule(LayoutRules.AlignParentRight);
                int margin = (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, 10, Resources.DisplayMetrics);
                zoomLocParams.SetMargins(margin, margin, margin, margin);
            }
        }

        #region Event Handlers

        /// <summary>
        /// On API 23 and later without a fine location grant, location is requested and the layout
        /// is adjusted later in OnRequestPermissionsResult; otherwise location is enabled at once.
        /// </summary>
        public virtual void OnMapReady(GoogleMap googleMap)
        {
            _map = googleMap;

            if (Build.VERSION.SdkInt >= BuildVersionCodes.M
                && ContextCompat.CheckSelfPermission(Context, Android.Manifest.Permission.AccessFineLocation)
                    != Permission.Granted)
            {
                RequestPermissions(new[] { Android.Manifest.Permission.AccessFineLocation }, LocationRequestCode);
            }
            else
            {
                EnableUserLocationOnMap();
                ZoomControlsBelowLocation(true);
            }

            _map.UiSettings.ZoomControlsEnabled = true;
            _map.UiSettings.CompassEnabled = true;

            // Example: on the first map ready _lastPosition is null, so this is true and the
            // camera goes to its initial state. After a view rebuild with the same filter it is
            // false, and the saved position is restored below.
            var isFilterChanged = _lastPosition == null || _lastFilterModel == null || !Equals(_lastFilterModel, ViewModel?.CurrentFilter);

            _adapter?.Dispose();

            // Without a view there is no overlay container, so no adapter is created and the
            // binding below is skipped.
            if (View != null)
            {
                _adapter = new MerchantsMapAdapter(Context, ChildFragmentManager, _map, ViewModel, isFilterChanged,
                        View.FindViewById<FrameLayout>(Resource.Id.merchants_map_overlay), Resources, _lastOverlayFragment);
            }

            if (_adapter == null)
                return;

            // Binds the view model's Items to the adapter's item list; the adapter's SetItemSource
            // then re-centers when exactly one item arrives.
            this.CreateBinding(_adapter)
                .For(v => v.ItemsSource)
                .To<MerchantsMapViewModel>(vm => vm.Items)
                .Apply();

            // Restored after the binding, so this position replaces any camera move the adapter
            // made on the bound items.
            if (_lastPosition != null)
                _adapter.CameraPosition = _lastPosition;
        }


        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);

            try
            {
                MapsInitializer.Initialize(Activity);
            }
            catch (GooglePlayServicesNotAvailableException)
            {
                /*Nothing*/
            }
            _mapView = view.FindViewById<MapView>(Resource.Id.merchants_map);
            _mapView.OnCreate(savedInstanceState);
            _mapView.GetMapAsync(this);

            // Finds the marker whose entity id equals the command argument; nothing happens when
            // the adapter is gone or no item matches.
            ViewModel.ShowMerchantCommand =
                new MvxCommand<int>(context =>
                {
                    if (_adapter == null)
                        return;

                    var annotation = _adapter.ItemsSource?.FirstOrDefault(x => x.DataContext.Entity.Id == context);

                    if (annotation != null)
                        _adapter.ShowOverlayFragment(annotation);
                });

            return view;
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            _mapView?.OnDestroy();
        }

        public override void OnDestroyView()
        {
            try
            {
                base.OnDestroyView();
            }
            catch (Exception)
            {
                //Отображается падение при выходе из отображением карты. ТЕхнические нюансы. Нас это устраивает.
            }

            // The camera position is read before Clear and Dispose, because the map object is
            // unusable afterwards.
            if (_map != null)
            {
                _lastPosition = _map.CameraPosition;
                _map.MyLocationEnabled = false;
                _map.Clear();
                _map.Dispose();
            }

            if (_adapter != null)
            {
                // Saved before disposal so the next OnMapReady can pass it to the new adapter.
                _lastOverlayFragment = _adapter.CurrentOverlayFragment;
                _adapter.Dispose();
                _adapter = null;
            }

            if (ViewModel != null)
                _lastFilterModel = ViewModel.CurrentFilter;

            // Null-conditional here and in the later lifecycle overrides, because the view can be
            // torn down while the fragment lives on.
            _mapView?.OnDestroy();
            _mapView = null;

            System.GC.Collect();
        }

        public override void OnLowMemory()
        {
            base.OnLowMemory();
            _mapView?.OnLowMemory();
        }

        /// <summary>
        /// Each result must be Granted: for example, results of Granted then Denied give false at
        /// the second entry and stop the loop. An empty permissions array leaves the flag false, so
        /// the layout falls back to the top position.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            if (requestCode == LocationRequestCode)
            {
                var isAllPermissionGranted = false;

                for (var i = 0; i < permissions.Length; i++)
                {
                    isAllPermissionGranted = grantResults[i] == Android.Content.PM.Permission.Granted;

                    if (!isAllPermissionGranted)
                        break;
                }

                if (isAllPermissionGranted)
                {
                    EnableUserLocationOnMap();
                    ZoomControlsBelowLocation(true);
                }
                else
                    ZoomControlsBelowLocation(false);
            }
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

            // Any overlay still open when the fragment resumes is closed.
            CloseOverlayFragment();
        }

        public override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
            _mapView?.OnSaveInstanceState(outState);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Closes the overlay only when an adapter exists and reports it open.
        /// </summary>
        protected virtual void CloseOverlayFragment()
        {
            if (_adapter != null && _adapter.IsOpenOverlayFragment)
                _adapter.CloseOverlayFragment();
        }

        protected virtual void EnableUserLocationOnMap()
        {
            _map.MyLocationEnabled = true;
            _map.UiSettings.MyLocationButtonEnabled = true;
        }

        #endregion

        #region MerchantMapAdapter

        /// <summary>
        /// Map adapter that shows a child fragment over the map for the selected marker.
        /// </summary>
        protected sealed class MerchantsMapAdapter : DroidMapViewWithOverlayContentAdapter<GeoAnnotationElement>
        {
            private readonly ViewGroup _fragmentContainer;
            private readonly IMerchantsMapViewModel _viewModel;

            /// <summary>
            /// Initializes a new instance of the <see cref="MerchantsMapAdapter"/> class.
            /// </summary>
            /// <param name="context">Контекст вызывающего окна.</param>
            /// <param name="childFragmentManager">Менеджер фрагментов для отображения дочерних элементов.</param>
            /// <param name="googleMap">Объект управления картой.</param>
            /// <param name="viewModel">Ссылка на вызывающую ViewModel</param>
            /// <param name="resources">Ссылка на ресурсы приложения.</param>
            /// <param name="fragmentContainer">Контейнер для отображения выхода при открытии. По-умолчанию откроется во всю страницу.</param>
            /// <param name="currentOverlayFragment">Фрагмент, отображаемый при показе выноски. Если указан, то при открытии страницы, выноска будет отображена.</param>
            /// <param name="enableMoveCameraToInitialState">Флаг необходимости переводить камеру в состояние инициализации при обновлении данных.</param>
            public MerchantsMapAdapter(Android.Content.Context context, FragmentManager childFragmentManager, GoogleMap googleMap,
                IMerchantsMapViewModel viewModel, bool enableMoveCameraToInitialState,
                ViewGroup fragmentContainer, Resources resources, Fragment currentOverlayFragment = null) :
                base(childFragmentManager, googleMap)
            {
                EnableMoveCameraToInitialState = enableMoveCameraToInitialState;
                _fragmentContainer = fragmentContainer;
                Resources = resources;
                _viewModel = viewModel;
                Context = context;
                CurrentOverlayFragment = currentOverlayFragment;
                // A carried-over fragment marks the overlay as already open, which lets
                // CloseOverlayFragment act on it.
                IsOpenOverlayFragment = CurrentOverlayFragment != null;
            }

            /// <inheritdoc />
            protected override double LatitudePerCents => -25;

            private Android.Content.Context Context { get; }
            public override bool EnableMoveCameraToInitialState { get; }
            private Resources Resources { get; }

            /// <inheritdoc />
            protected override int OverlayResourceId => Resource.Id.merchants_map_overlay;

            #region Methods

            /// <inheritdoc />
            public override void ReloadAll()
            {
                base.ReloadAll();

                SelectSingleItem();
            }

            /// <summary>
            /// With exactly one item, the camera is centered on it at DefaultZoom and its overlay
            /// opens without animation. Null, empty or larger lists are left alone.
            /// </summary>
            private void SelectSingleItem()
            {
                if (ItemsSource == null || ItemsSource.Count != 1)
                    return;

                var firstItem = ItemsSource.First();

                GoogleMap.MoveCamera(CameraUpdateFactory.NewLatLngZoom(new LatLng(firstItem.Coordinate.Latitude, firstItem.Coordinate.Longitude), DefaultZoom));

                ShowOverlayFragment(firstItem, false);
            }

            /// <inheritdoc />
            protected override async Task<MarkerOptions> GetAnnotation(GoogleMap googleMap, GeoAnnotationElement annotation)
            {
                var options = new MarkerOptions();
                options.SetPosition(new LatLng(annotation.Coordinate.Latitude, annotation.Coordinate.Longitude));

                if (annotation.DataContext.HasBrandMarker)
                {
                    // The remote bitmap is fetched on the thread pool; a null result leaves the
                    // marker with the default icon.
                    using var bitmap = await Task.Run(() => MarkerHelper.GetRemoteBitmapMarker(Context, annotation.DataContext.BrandMarker));

                    if (bitmap != null)
                        options.SetIcon(BitmapDescriptorFactory.FromBitmap(bitmap));
                }
                else
                {
                    // Without a brand marker, the pin drawable comes from the theme attribute, if
                    // that attribute resolves.
                    using (TypedValue typedValue = new TypedValue())
                    if (this.Context.Theme.ResolveAttribute(Resource.Attribute.belsazo_ic_merchants_pin, typedValue, true))
                        options.SetIcon(BitmapDescriptorFactory.FromResource(typedValue.ResourceId));
                }

                return options;
            }

            /// <inheritdoc />
            protected override Fragment GetOverlayFragment(GoogleMap googleMap, GeoAnnotationElement annotation)
            {
                // A new overlay is built each time, bound to the annotation's merchant view model;
                // its close request goes back through the adapter so the open state stays in step.
                var fragment = new MerchantsMapOverlayFragment
                {
                    ViewModel = annotation.DataContext,
                    ShouldShowStocks = _viewModel.ShouldShowAnnotationInfo
                };
				fragment.CloseRequested += (s, e) => { this.CloseOverlayFragment(); };
				return fragment;
            }

            /// <inheritdoc />
            protected override void SetItemSource(IList<GeoAnnotationElement> value)
            {
                base.SetItemSource(value);

                SelectSingleItem();
            }

            /// <inheritdoc />
            public override bool ShowOverlayFragment(GeoAnnotationElement annotation, bool animated = true)
            {
                // The animated argument is ignored: every overlay opens without animation.
                return base.ShowOverlayFragment(annotation, false);
            }

            /// <inheritdoc />
            protected override void DisplayOverlayFragment(Point point, GeoAnnotationElement annotation)
            {
                // Screen size is read from the current top activity's default display.
                Display display = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity.WindowManager.DefaultDisplay;
                Point size = new Point();

                display.GetSize(size);

                // Decoding only the bounds yields the pin height without allocating the bitmap.
                BitmapFactory.Options options = new BitmapFactory.Options
                {
                    InJustDecodeBounds = true
                };

                using (TypedValue pinValue = new TypedValue())
                if (Context.Theme.ResolveAttribute(Resource.Attribute.belsazo_ic_merchants_pin, pinValue, true))
                    BitmapFactory.DecodeResource(Resources, pinValue.ResourceId, options);

                var height = options.OutHeight;

                var layoutParams = (RelativeLayout.LayoutParams)_fragmentContainer.LayoutParameters;

                if (!_viewModel.ShouldShowAnnotationInfo)
                {
                    // Example: a screen 1920 px tall, a point with Y = 700 and a pin 60 px tall
                    // give 960 - 700 + 60 + 32 = 352 px. When ShouldShowAnnotationInfo is true,
                    // the margin is left as it was.
                    layoutParams.BottomMargin = (Math.Abs(size.Y / 2) - point.Y) + height + 32;
                }

                // Assigning the params back makes the container take the new margin before the
                // base displays the overlay.
                _fragmentContainer.LayoutParameters = layoutParams;

                base.DisplayOverlayFragment(point, annotation);
            }
            #endregion
        }

        #endregion
    }
}
