/*
 * Shows merchants as clustered markers on a Google map with three bottom sheets (the merchant
 * list, a merchant's details and its offers). Data comes from the MvvmCross bindings: a
 * DisplayItems change reaches SetupItems, which waits for OnMapReady unless Play Services are
 * missing, then builds ClusterItems, fits the camera and rebuilds the list adapters. A marker tap
 * or list row goes to ItemSelected, which highlights the marker and swaps a
 * MerchantDetailsFragment into its sheet. ShowOffers and the dismiss callbacks move between the
 * list, details and offers sheets. OnStart restores whichever sheet is current, and each sheet's
 * slide callback keeps the map's bottom padding matched to it. The camera position saved in
 * OnDestroyView is reused once by the next SetupItems.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Com.Google.Maps.Android.Clustering;
using Google.Android.Material.BottomSheet;
using Caldavex.Core.Droid.Extensions;
using Caldavex.Core.Droid.Implements;
using Caldavex.Core.Extensions;
using Caldavex.Core.Platform.Map;
using Caldavex.Module.MerchantsV2.ViewModels;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using Xamarin.Essentials;
using Xamarin.Essentials.Interfaces;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace Caldavex.Module.MerchantsV2.Droid.Views
{
    [Caldavex.Core.Presenters.Attributes.PresentationFacadeAttribute(typeof(global::Caldavex.Module.MerchantsV2.Droid.Facades.MerchantsMapPresentationFacade))]
	[Android.Runtime.Register("MerchantsFragment")]
	public partial class MerchantsFragment : Caldavex.Core.Droid.Views.BaseFragment<global::Caldavex.Module.MerchantsV2.ViewModels.MerchantsViewModel>, Android.Gms.Maps.IOnMapReadyCallback, Com.Google.Maps.Android.Clustering.ClusterManager.IOnClusterClickListener, Com.Google.Maps.Android.Clustering.ClusterManager.IOnClusterItemClickListener, Caldavex.Module.MerchantsV2.Interfaces.IMerchantDetailsPullUpDelegate, Caldavex.Module.MerchantsV2.Interfaces.IMerchantOffersPullUpDelegate
    {
		#region Constants

		private const int MapPinsFocusPadding = 188;
        private const int CardBottomOffset = 72;
        private const float DefaultZoom = 15f;
        /// <summary>
        /// HalfStateHeight and HalfStateHeightPercent describe the same half-expanded point as a
        /// ratio and as a percent. The percent is compared with CurrentSheetStatePercent, so the
        /// two must be kept in step.
        /// </summary>
        private const float HalfStateHeight = 0.4f;
        private const int HalfStateHeightPercent = 40;

        #endregion

        #region Properties

        /// <summary>
        /// Cleared in OnDestroyView, so SetupItems waits again until the next OnMapReady.
        /// </summary>
        private bool _isMapReady = false;
        private CameraPosition _previouslyCameraPosition;
        
		protected bool? _isPlayServicesAvailable;

		/// <summary>
		/// Resolved from the top activity on first read and cached in _isPlayServicesAvailable
		/// through ??=.
		/// </summary>
		protected bool IsPlayServicesAvailable => (bool) (_isPlayServicesAvailable ??= Mvx.IoCProvider.Resolve<MvvmCross.Platforms.Android.IMvxAndroidCurrentTopActivity>().Activity.IsPlayServicesAvailable());

		protected ClusterManager ClusterManager { get; set; }
        protected ClusterRenderer ClusterRenderer { get; set; }

		protected BottomSheetBehavior DetailsBehavior { get; set; }
        protected View DetailsBehaviorView { get; set; }
        protected MerchantDetailsFragment DetailsFragment { get; set; }

		protected ImageView LocationButton { get; set; }

		protected GoogleMap Map { get; set; }
        protected MapView MapView { get; set; }

        protected ImageView MenuButton { get; set; }

		protected BottomSheetBehavior OffersBehavior { get; set; }
        protected View OffersBehaviorView { get; set; }
        protected MerchantOffersFragment OffersFragment { get; set; }
		
		protected ImageView ZoomInButton { get; set; }
        protected ImageView ZoomOutButton { get; set; }

		public override bool HideToolbar => true;
		private int? _cardBottomOffsetDp;
		/// <summary>
		/// Converts the 72 dp card offset to pixels once. Example: density 2.625 gives 72 × 2.625 =
		/// 189 px, the peek height of all three sheets.
		/// </summary>
		private int CardBottomOffsetDP => _cardBottomOffsetDp ?? (_cardBottomOffsetDp = (int)(CardBottomOffset * Resources.DisplayMetrics.Density)).Value;
		
		protected List<ClusterItem> Clusters { get; set; }

        /// <summary>
        /// The setter is the binding target for DisplayItems, and it copies the list before handing
        /// it to SetupItems.
        /// </summary>
        public List<MerchantViewModel> Items { get => ViewModel?.DisplayItems; set => SetupItems(value.ToList()); }

        /// <summary>
        /// Setting this to true selects the first merchant, but only after SetupItems has built
        /// Clusters.
        /// </summary>
        public bool OnlyOneMerchant { get => ViewModel.OnlyOneMerchant; set => OnlyOneMerchantSetup(value); }

		private IPermissions Permissions => Mvx.IoCProvider.Resolve<IPermissions>();

		protected override int FragmentId => Resource.Layout.merchants_v2_view;

		#endregion

		#region Override methods

		/// <summary>
		/// Brings the list sheet back before the details sheet hides.
		/// </summary>
		public void OnDetailDismiss()
		{
            ShowListPopupView();
            DetailsFragment?.HideDetails();
			DetailsFragment = null;
		}

		/// <summary>
		/// Hides the details sheet and places a new offers fragment, bound to OffersBehavior, in
		/// offersHolder. The details fragment stays so OnOffersDismiss can show it again.
		/// </summary>
		public void ShowOffers(MerchantViewModel merchantModel)
		{
            DetailsFragment.HideDetails();
			OffersFragment = new MerchantOffersFragment(merchantModel, this, OffersBehavior);
            var manager = ChildFragmentManager.BeginTransaction();
            manager.Replace(Resource.Id.offersHolder, OffersFragment);
            manager.Commit();
            OffersFragment.ShowOffers();
        }

		public void OnOffersDismiss()
		{
            DetailsFragment.ShowDetails();
            OffersFragment?.HideOffers();
            OffersFragment = null;
        }

		/// <summary>
		/// A single-item cluster returns false, leaving the click unconsumed. Larger clusters zoom
		/// to the bounds of all their items with 88 px padding and consume the click.
		/// </summary>
		public bool OnClusterClick(ICluster p0)
		{
			if (p0.Size <= 1)
			{
				return false;
			}

			var position = new LatLngBounds.Builder();
			foreach (var item in p0.Items)
			{
				if (item is ClusterItem ci)
				{
					position.Include(ci.Position);
				}
			}
			
			CameraUpdate update = CameraUpdateFactory.NewLatLngBounds(position.Build(), 88);

			Map.AnimateCamera(update);

			return true;
		}

		public bool OnClusterItemClick(Java.Lang.Object p0)
		{
			if (p0 is not ClusterItem item)
					return false;

			ItemSelected(item);

            return true;
		}

		/// <summary>
		/// Wires the cluster manager to the map; the camera-idle listener lets it recluster when
		/// the camera stops. Passing 40 seeds the padding as if the sheet sat at its half state,
		/// since 40 is not above the limit. Items are replayed at the end because an earlier
		/// SetupItems returned before the map existed.
		/// </summary>
		public async void OnMapReady(GoogleMap googleMap)
		{
			if (googleMap == null)
			{
				return;
			}

			Map = googleMap;

            _isMapReady = true;

			ClusterManager = new ClusterManager(Context, Map);

			ClusterRenderer = new ClusterRenderer(Context, Map, ClusterManager);

			ClusterManager.Renderer = ClusterRenderer;

			Map.SetOnCameraIdleListener(ClusterManager);
			Map.SetOnMarkerClickListener(ClusterManager);

			ClusterManager.SetOnClusterClickListener(this);
			ClusterManager.SetOnClusterItemClickListener(this);

			MapPaddingUpdate(HalfStateHeightPercent);

			var status = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();

			if (status == PermissionStatus.Granted)
			{
				Map.MyLocationEnabled = true;
			}

			if (Items != null)
			{
				SetupItems(Items);
			}
		}

		/// <summary>
		/// Forwards OnCreate to the MapView and requests the map asynchronously. OnMapReady may
		/// therefore run before or after SetupMap's permission checks.
		/// </summary>
		public override void OnViewCreated(View view, Bundle savedInstanceState)
		{
			base.OnViewCreated(view, savedInstanceState);

			MapView = view.FindViewById<MapView>(Resource.Id.merchants_map);

			MapView.OnCreate(savedInstanceState);
			MapView.GetMapAsync(this);

			SetupMap();
		}

		/// <summary>
		/// Asks for location permission only when its status is Denied. The location button gets
		/// its click handler only if permission ends up granted, and is shown only when Play
		/// Services are available as well.
		/// </summary>
		private async void SetupMap()
		{
			var status = await Permissions.CheckStatusAsync<Permissions.LocationWhenInUse>();

			if (status == PermissionStatus.Denied)
			{
				status = await Permissions.RequestAsync<Permissions.LocationWhenInUse>();
			}

			if (status == PermissionStatus.Granted)
			{
				LocationButton.Click += async (_, __) =>
				{
					var result = await Geolocation.GetLastKnownLocationAsync();

					if (result != null && Map != null)
					{
						// Zooms to the last known location at level 16; a null location or a
						// missing map leaves the camera unchanged.
						Map.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(new LatLng(result.Latitude, result.Longitude), 16));
					}
				};
			}

			LocationButton.Visibility = status == PermissionStatus.Granted && IsPlayServicesAvailable
				? ViewStates.Visible
				: ViewStates.Gone;

			if (Map != null)
			{
				Map.MyLocationEnabled = status == PermissionStatus.Granted && IsPlayServicesAvailable;
			}
		}

		/// <summary>
		/// Added by the search cancel button. The keyboard counts as open while more than 15% of
		/// the root height lies below the visible frame. Once it has closed, the list sheet returns
		/// to half and the listener removes itself, so it acts once per cancel.
		/// </summary>
		private void KeyboardVisibilityListener(object o, EventArgs e)
		{
			var rect = new Rect();
			View.GetWindowVisibleDisplayFrame(rect);
			var screenHeight = View.RootView.Height; 

			if ((screenHeight - rect.Bottom) > (screenHeight * 0.15))
			{
			    return;
			}
			// keyboard is closed
			BottomSheetBehavior.State = BottomSheetBehavior.StateHalfExpanded;
			View.ViewTreeObserver.GlobalLayout -= KeyboardVisibilityListener;
		}

		/// <summary>
		/// Restores the sheets to the current mode, checking offers first, then details, then the
		/// plain list. Hidden sheets are made hideable first so the hidden state is accepted.
		/// </summary>
		public override void OnStart()
		{
			base.OnStart();

			if (OffersFragment != null)
			{
				if (OffersBehavior.State == BottomSheetBehavior.StateExpanded)
				{
					OffersBehavior.FitToContents = true;
				}

				DetailsBehavior.Hideable = true;
				DetailsBehavior.State = BottomSheetBehavior.StateHidden;
				HideListPopupView();
			}
			else if (DetailsFragment != null)
			{
				if (DetailsBehavior.State == BottomSheetBehavior.StateExpanded)
				{
					DetailsBehavior.FitToContents = true;
				}

				OffersBehavior.Hideable = true;
				OffersBehavior.State = BottomSheetBehavior.StateHidden;
				HideListPopupView();
			}
			else
			{
				DetailsBehavior.Hideable = true;
				DetailsBehavior.State = BottomSheetBehavior.StateHidden;
				OffersBehavior.Hideable = true;
				OffersBehavior.State = BottomSheetBehavior.StateHidden;

				ShowListPopupView();
			}
		}
		
		/// <summary>
		/// SetupPopupView loads Config and the list sheet. All three behaviors must exist before
		/// OnStart and MapPaddingUpdate read them.
		/// </summary>
		protected override void SetView(View view)
		{
			base.SetView(view);

			SetupOverlayButtons(view);
			SetupPopupView(view);
			SetupDetailsPopupView(view);
            SetupOffersPopupView(view);
        }

        /// <summary>
        /// The details sheet starts hidden, with the shared half ratio and peek. A DetailsFragment
        /// that outlived the old view is given the new behavior.
        /// </summary>
        private void SetupDetailsPopupView(View view)
        {
            DetailsBehaviorView = view.FindViewById<LinearLayout>(Resource.Id.detail_bottom_sheet);

            DetailsBehavior = BottomSheetBehavior.From(DetailsBehaviorView);
            DetailsBehavior.FitToContents = false;
            DetailsBehavior.HalfExpandedRatio = HalfStateHeight;
            DetailsBehavior.SetPeekHeight(CardBottomOffsetDP, false);
            DetailsBehavior.State = BottomSheetBehavior.StateHidden;

            DetailsBehavior.AddBottomSheetCallback(new DetailsBehaviorCallback(this, DetailsBehavior));

            DetailsFragment?.UpdateBehaviour(DetailsBehavior);
        }

        private void SetupOffersPopupView(View view)
        {
            OffersBehaviorView = view.FindViewById<LinearLayout>(Resource.Id.offers_bottom_sheet);

            OffersBehavior = BottomSheetBehavior.From(OffersBehaviorView);
            OffersBehavior.FitToContents = false;
            OffersBehavior.HalfExpandedRatio = HalfStateHeight;
            OffersBehavior.SetPeekHeight(CardBottomOffsetDP, false);
            OffersBehavior.State = BottomSheetBehavior.StateHidden;

            OffersBehavior.AddBottomSheetCallback(new OffersBehaviorCallback(this, OffersBehavior));

            OffersFragment?.UpdateBehaviour(OffersBehavior);
        }

        protected override void Binding(View view)
		{
			base.Binding(view);

			// Both bindings target property setters, so each view-model change runs SetupItems or
			// OnlyOneMerchantSetup.
			var set = this.CreateBindingSet<MerchantsFragment, MerchantsViewModel>();

			set.Bind(this).For(v => v.Items).To(vm => vm.DisplayItems);
			set.Bind(this).For(v => v.OnlyOneMerchant).To(vm => vm.OnlyOneMerchant);

            set.Apply();
		}

		#endregion

		#region Internal methods

		private void OnlyOneMerchantSetup(bool value)
		{
			if (!value || Clusters == null)
				return;

			ItemSelected(Clusters.First());
		}

		/// <summary>
		/// Without Play Services it goes ahead with no map and no cluster manager, so the list
		/// still fills. With them, it waits for the map.
		/// </summary>
		private void SetupItems(List<MerchantViewModel> items)
		{
			if (!_isMapReady && IsPlayServicesAvailable)
			{
				return;
			}

			ClusterManager?.ClearItems();
			Map?.Clear();
			
			Clusters = new List<ClusterItem>();

			if (items != null && items.Count > 0)
			{
				var builder = new LatLngBounds.Builder();

				foreach (var item in items)
				{
					// Merchants without both latitude and longitude get no ClusterItem and so
					// appear neither on the map nor in the list.
					if (item.Merchant.Location?.Latitude != null && item.Merchant.Location?.Longitude != null)
					{
                        var offset = new ClusterItem(new GeoAnnotation(item.Merchant.Location.ToGeoCoordinate()) { DataContext = item, Marker = item.BrandMarker });
						ClusterManager?.AddItem(offset);
						builder.Include(offset.Position);
                        Clusters.Add(offset);
					}
				}

				// Without a saved position the camera fits all pins with 188 px padding. A saved
				// position from OnDestroyView is applied instantly and then cleared, so it is used
				// only once.
				if (_previouslyCameraPosition == null)
				{
					if (Clusters.Count > 0)
					{
						Map?.AnimateCamera(CameraUpdateFactory.NewLatLngBounds(builder.Build(), MapPinsFocusPadding));
					}
				}
				else
				{
					Map?.MoveCamera(CameraUpdateFactory.NewCameraPosition(_previouslyCameraPosition));
					_previouslyCameraPosition = null;
				}
			}

			if (_isMapReady)
			{
				ClusterManager.Renderer = ClusterRenderer;
			}

			// Recreates both list adapters, because the suggestion adapter computes its data only
			// in its constructor.
			PopupSetupItems();
		}

		private ClusterItem _selectedItem;

		/// <summary>
		/// Only one marker is highlighted at a time. The previous item is deselected and
		/// re-rendered before the new one is marked, and the camera zooms to level 15. Without Play
		/// Services only the details sheet opens.
		/// </summary>
		private void ItemSelected(ClusterItem item)
		{
			if (IsPlayServicesAvailable)
			{
				Marker marker;
				if (_selectedItem != null)
				{
					_selectedItem.Selected = false;
					marker = ClusterRenderer.GetMarker(_selectedItem);
					ClusterRenderer.OnClusterItemChange(_selectedItem, marker);
				}

				item.Selected = true;
				marker = ClusterRenderer.GetMarker(item);
				ClusterRenderer.OnClusterItemChange(item, marker);

				_selectedItem = item;

				Map.AnimateCamera(CameraUpdateFactory.NewLatLngZoom(new LatLng(item.Position.Latitude, item.Position.Longitude), DefaultZoom));
			}
			ShowDetails(item);
		}

		/// <summary>
		/// Hides the list, drops any offers fragment and swaps a new details fragment into
		/// detailsHolder, so a new selection always starts at details.
		/// </summary>
		private void ShowDetails(ClusterItem item)
		{
			HideListPopupView();

			OffersFragment?.HideOffers();
			OffersFragment = null;

			DetailsFragment = new MerchantDetailsFragment
			{
				ViewModel = new MerchantDetailsViewModel(item.Entity.DataContext as MerchantViewModel, ViewModel.OnlyOneMerchant),
				Behavior = DetailsBehavior,
				Delegate = this
			};

			var manager = ChildFragmentManager.BeginTransaction();
			manager.Replace(Resource.Id.detailsHolder, DetailsFragment);
			manager.Commit();

			DetailsFragment.ShowDetails();
		}

		/// <summary>
		/// Uses the sheet that is on screen: offers, else details, else the list card. Padding only
		/// follows the sheet up to 40%; above that it keeps its last value. Example: a 1000 px
		/// parent with the sheet top at y = 600 gives 400 px bottom padding.
		/// </summary>
		private void MapPaddingUpdate(float? state = null)
		{
			var bottomSheetView = OffersFragment != null ? OffersBehaviorView : DetailsFragment != null ? DetailsBehaviorView : BottomSheetCardView;
			state ??= CurrentSheetStatePercent(bottomSheetView);

			if (state > HalfStateHeightPercent)
				return;

			var padding = ((ViewGroup)bottomSheetView.Parent).Height - (int)bottomSheetView.GetY();
			Map?.SetPadding(0, 0, 0, padding);

		}

		/// <summary>
		/// The share of the parent covered by the sheet. Example: y = 600 in a 1000 px parent gives
		/// (1 − 0.6) × 100 = 40.
		/// </summary>
		private static float CurrentSheetStatePercent(View bottomSheetView) => (1 - (bottomSheetView.GetY()) / ((ViewGroup)bottomSheetView.Parent).Height) * 100;

		public override void OnResume()
		{
			base.OnResume();
			MapView.OnResume();
		}

		public override void OnPause()
		{
			base.OnPause();
			MapView.OnPause();
		}

		public override void OnDestroyView()
		{
			base.OnDestroyView();

			// Kept for the next SetupItems so the camera does not jump after the view is
			// recreated.
			_previouslyCameraPosition = Map?.CameraPosition;
            _isMapReady = false;

            MapView.OnDestroy();
		}

		public override void OnLowMemory()
		{
			base.OnLowMemory();
			MapView.OnLowMemory();
		}

		public override void OnSaveInstanceState(Bundle outState)
		{
			base.OnSaveInstanceState(outState);
			MapView.OnSaveInstanceState(outState);
		}

		#endregion

		/// <summary>
		/// Common base for all three sheet callbacks. Each slide recomputes the map padding.
		/// </summary>
		private class BehaviourCallback : BottomSheetBehavior.BottomSheetCallback
		{
			protected readonly MerchantsFragment Parent;

			public BehaviourCallback(MerchantsFragment parent) { Parent = parent; }

			public override void OnSlide(View bottomSheet, float newState) { Parent.MapPaddingUpdate(); }

			public override void OnStateChanged(View p0, int p1) { }
		}

		/// <summary>
		/// Switches FitToContents as the details sheet moves. The float passed as newState is the
		/// slide offset, and _oldState keeps the previous one to tell up from down.
		/// </summary>
		private class DetailsBehaviorCallback : BehaviourCallback
		{
			private readonly BottomSheetBehavior _behavior;
			float _oldState = 0f;

			public DetailsBehaviorCallback(MerchantsFragment parent, BottomSheetBehavior behavior) : base(parent) { _behavior = behavior; }

			public override void OnSlide(View bottomSheet, float newState)
			{
				base.OnSlide(bottomSheet, newState);
				// When the sheet is as tall as the fragment, fitting to contents would skip the
				// half state, so it is turned off. This early return leaves _oldState unchanged.
				if (bottomSheet.Height >= ((Fragment)Parent).View.Height)
				{
					if (_behavior.FitToContents)
					{
						_behavior.FitToContents = false;
					}
					return;
				}
				else if (newState >= _oldState)
				{
					var percent = CurrentSheetStatePercent(bottomSheet);
					if (_behavior.FitToContents == false && percent >= HalfStateHeightPercent)
					{
						_behavior.FitToContents = true;
					}
				}
				else
				{
					_behavior.FitToContents = false;
				}

				_oldState = newState;
			}

			public override void OnStateChanged(View bottomSheet, int newState)
			{
				base.OnStateChanged(bottomSheet, newState);
				if (bottomSheet.Height >= ((Fragment)Parent).View.Height)
				{
					return;
				}

				if (newState == BottomSheetBehavior.StateExpanded)
				{
					_behavior.FitToContents = true;
				}
			}
		}

		/// <summary>
		/// Once the offers sheet has been fully expanded it can no longer be dragged shut; it
		/// closes through OnOffersDismiss or OnStart.
		/// </summary>
		private class OffersBehaviorCallback : BehaviourCallback
		{
			private readonly BottomSheetBehavior _behavior;
			public OffersBehaviorCallback(MerchantsFragment parent, BottomSheetBehavior behavior) : base(parent) { _behavior = behavior; }

			public override void OnStateChanged(View bottomSheet, int newState)
			{
				base.OnStateChanged(bottomSheet, newState);

				if (newState == BottomSheetBehavior.StateExpanded && _behavior.Hideable)
				{
					_behavior.Hideable = false;
				}
			}
		}
    
    }
}
