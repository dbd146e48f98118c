/*
 * A Google Maps adapter base class that opens a fragment overlay for a selected annotation and
 * shifts the camera so the marker sits below the overlay. Selecting an annotation in simple mode
 * calls ShowOverlayFragment. That method computes a point above the marker at the default zoom,
 * recenters the camera on it, and then calls DisplayOverlayFragment to place the subclass fragment
 * into OverlayResourceId. IsOpenOverlayFragment and CurrentOverlayFragment carry the open state,
 * and a map click or CloseOverlayFragment removes the fragment. Subclasses supply the fragment and
 * container, and can react through the open, close and transaction hooks.
 */
using System;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using AndroidX.Fragment.App;
using Caldavex.Core.Platform.Map.Interfaces;
using MvvmCross;
using MvvmCross.Platforms.Android;
using Android.Graphics;
using Android.Views;

namespace Caldavex.Core.Droid.Implements
{
	public abstract class DroidMapViewWithOverlayContentAdapter<TGeoAnnotation>: DroidMapViewAdapter<TGeoAnnotation> where TGeoAnnotation: IGeoAnnotation
	{
		/// <summary>
		/// This bridges an animation finish to a .NET action. OnCancel does nothing, so an
		/// interrupted animation never shows the overlay.
		/// </summary>
		class CancelableCallback: Java.Lang.Object, GoogleMap.ICancelableCallback
		{
			readonly Action completeAciton;

			public CancelableCallback(Action completeAciton){
				this.completeAciton = completeAciton;
			}

			public void OnCancel(){
			}

			public void OnFinish(){
				completeAciton?.Invoke();
			}
		}

		protected abstract int OverlayResourceId { get; }

		/// <summary>
		/// When true, an annotation selection opens the overlay by itself, and when false the
		/// selection event leaves the overlay alone.
		/// </summary>
		public bool IsSimpleMode { get; set; } = true;

		protected DroidMapViewWithOverlayContentAdapter(FragmentManager childFragmentManager,
														GoogleMap googleMap,
														CameraPosition cameraPosition = null) : base(googleMap, cameraPosition)
		{
			this.ChildFragmentManager = childFragmentManager;
			// The handler is detached again in Dispose.
			this.SelectedAnnotation += OnAnnotationSelected;
		}

		public bool IsOpenOverlayFragment { get; protected set; }

		/// <summary>
		/// This is a percent of screen height, halved by the division by 200 in
		/// GetOffsetForOverlayFragment.
		/// </summary>
		protected virtual double LatitudePerCents => 12.0f;

		Android.Views.Display display;

		protected FragmentManager ChildFragmentManager { get; }

		public Fragment CurrentOverlayFragment { get; protected set; }

		Android.Graphics.Point markerScreenPosition;

		/// <summary>
		/// Returns false when an overlay is already open or no top activity is available, and true
		/// once the camera move has been started.
		/// </summary>
		public virtual bool ShowOverlayFragment(TGeoAnnotation annotation, bool animated = true)
		{
			if (this.IsOpenOverlayFragment)
			{
				return false;
			}

			// The display is taken once from the current top activity and reused on later calls.
			if (display == null)
			{
				var context = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>()?.Activity;
				if (context == null)
				{
					return false;
				}
				display = context.WindowManager.DefaultDisplay;
			}
			var zoom = GoogleMap.CameraPosition.Zoom;
			// The zoom is switched to DefaultZoom first, so the projection below measures pixels
			// at the same zoom the final camera update uses.
			GoogleMap.MoveCamera(CameraUpdateFactory.ZoomTo(DefaultZoom));
			var projection = GoogleMap.Projection;
			var markerPosition = new LatLng(annotation.Coordinate.Latitude,
											annotation.Coordinate.Longitude);
			markerScreenPosition = projection.ToScreenLocation(markerPosition);
			var offsetForDetailsFragment = GetOffsetForOverlayFragment(display);
			// Example with a screen 2000 px tall and the default 12: the offset is (0, -120), so
			// the target point is 120 px above the marker, and centering on it leaves the marker
			// 120 px below screen center.
			var aboveMarker = new Android.Graphics.Point(
				markerScreenPosition.X + offsetForDetailsFragment.X,
				markerScreenPosition.Y + offsetForDetailsFragment.Y
			);

			var aboveMarkerLatLng = projection.FromScreenLocation(aboveMarker);

			var aboveMarkerLatLngUpdate = CameraUpdateFactory.NewLatLngZoom(aboveMarkerLatLng, DefaultZoom);

			// On the animated path the fragment appears only after OnFinish, while the
			// non-animated path shows it at once.
			if (animated)
			{
				GoogleMap.AnimateCamera(aboveMarkerLatLngUpdate, new CancelableCallback(()=> {
					DisplayOverlayFragment(GoogleMap.Projection.ToScreenLocation(aboveMarkerLatLng), annotation);
				}));
			}
			else
			{
				GoogleMap.MoveCamera(aboveMarkerLatLngUpdate);
				DisplayOverlayFragment(GoogleMap.Projection.ToScreenLocation(aboveMarkerLatLng), annotation);
			}

			return true;
		}

		protected override void OnMapClick(LatLng obj)
		{
			CloseOverlayFragment();
		}

		/// <summary>
		/// Order matters here: the transaction hook runs before Remove, and OnCloseOverlayFragment
		/// still receives the fragment before the reference is cleared.
		/// </summary>
		public bool CloseOverlayFragment()
		{
			if(!IsOpenOverlayFragment)
			{
				return false;
			}

			var fragmentTransaction = ChildFragmentManager.BeginTransaction();
			OnBeforeCloseFragmentChanging(fragmentTransaction);
			fragmentTransaction.Remove(CurrentOverlayFragment);
			fragmentTransaction.Commit();
			OnCloseOverlayFragment(CurrentOverlayFragment);

			CurrentOverlayFragment = null;
			this.IsOpenOverlayFragment = false;
			return true;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.SelectedAnnotation -= OnAnnotationSelected;
			}

			base.Dispose(disposing);
		}

		protected Point GetOffsetForOverlayFragment(Display display)
		{
			var size = new Point();
			display.GetSize(size);

			// The int cast truncates, and the negative Y moves the target point upward on screen.
			return new Point(0, (int) (-size.Y * LatitudePerCents / 200));
		}

		protected virtual void OnOpenOverlayFragment(Fragment fragment, TGeoAnnotation annotation)
		{
			return;
		}

		protected virtual void OnCloseOverlayFragment(Fragment fragment)
		{
			return;
		}

		/// <summary>
		/// The fragment is created and the open hook runs before the transaction. Replace swaps out
		/// anything already in the container.
		/// </summary>
		protected virtual void DisplayOverlayFragment(Point point, TGeoAnnotation annotation)
		{
			CurrentOverlayFragment = GetOverlayFragment(GoogleMap, annotation);
			OnOpenOverlayFragment(CurrentOverlayFragment, annotation);

			var fragmentTransaction = ChildFragmentManager.BeginTransaction();
			OnBeforeDisplayFragmentChanging(fragmentTransaction);
			fragmentTransaction.Replace(OverlayResourceId, CurrentOverlayFragment);
			fragmentTransaction.Commit();

			this.IsOpenOverlayFragment = true;
		}

		protected abstract Fragment GetOverlayFragment(GoogleMap googleMap, TGeoAnnotation annotation);

		/// <summary>
		/// By default this sets the enter, exit, pop-enter and pop-exit animations, in that order.
		/// </summary>
		protected virtual void OnBeforeDisplayFragmentChanging(FragmentTransaction transaction)
		{
			transaction.SetCustomAnimations(Resource.Animation.abc_fade_in,
											Resource.Animation.abc_fade_out, 
											Resource.Animation.abc_popup_enter, 
											Resource.Animation.abc_popup_exit);
		}

		protected virtual void OnBeforeCloseFragmentChanging(FragmentTransaction transaction)
		{
		}

		void OnAnnotationSelected(object sender, TGeoAnnotation e)
		{
			if (IsSimpleMode)
			{
				ShowOverlayFragment(e);
			}
		}
	}
}
