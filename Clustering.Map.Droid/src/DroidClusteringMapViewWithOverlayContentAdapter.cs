/*
 * Shows a fragment overlay for a selected annotation, after moving the camera so that the pin sits
 * clear of the overlay. With DetectSelectedAnnotation on, every selection calls
 * ShowOverlayFragment. That method briefly zooms to DefaultZoom, projects the pin to screen
 * pixels, shifts it by a fraction of the display height, converts it back and restores the zoom.
 * It then moves or animates the camera to that point and places the subclass fragment in the
 * OverlayResourceId container. Only one overlay is open at a time; CloseOverlayFragment removes it
 * and clears that state.
 */
using System;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Caldavex.Core.Platform.Map.Interfaces;
using MvvmCross;
using MvvmCross.Platforms.Android;
using AndroidX.Fragment.App;
using Android.Graphics;
using Android.Views;

namespace Clustering.Map.Droid
{
    public abstract class DroidClusteringMapViewWithOverlayContentAdapter<TGeoAnnotation> : DroidClusteringMapViewAdapter<TGeoAnnotation> where TGeoAnnotation : IGeoAnnotation
    {
        /// <summary>
        /// Read from the current top activity the first time an overlay is shown, then reused.
        /// </summary>
        private Display display;

        private bool detectSelectedAnnotation;

        protected DroidClusteringMapViewWithOverlayContentAdapter(Context context, FragmentManager childFragmentManager, GoogleMap googleMap, CameraPosition cameraPosition = null)
            : base(context, googleMap, cameraPosition)
        {
            ChildFragmentManager = childFragmentManager;
        }

        public bool IsOpenOverlayFragment { get; private set; }

        public bool DetectSelectedAnnotation
        {
            get => detectSelectedAnnotation;
            set
            {
                detectSelectedAnnotation = value;
                if (value)
                {
                    // Removing before adding keeps the handler subscribed only once when true is
                    // set repeatedly.
                    SelectedAnnotation -= SimpleSelectedAnnotation;
                    SelectedAnnotation += SimpleSelectedAnnotation;
                }
                else
                {
                    SelectedAnnotation -= SimpleSelectedAnnotation;
                }
            }
        }
        /// <summary>
        /// Divisor of the display height for the camera offset; 12 with a 1920-pixel-high display
        /// gives an offset of -160 pixels.
        /// </summary>
        protected virtual double LatitudePerCents => 12;

        protected FragmentManager ChildFragmentManager { get; }

        protected Fragment CurrentOverlayFragment { get; private set; }

        public virtual bool ShowOverlayFragment(TGeoAnnotation annotation, bool animated = true)
        {
            // Returns false while an overlay is open; the caller must close it first.
            if (IsOpenOverlayFragment)
            {
                return false;
            }


            if (display == null)
            {
                var currentActivity = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>()?.Activity;
                if (currentActivity == null)
                {
                    return false;
                }
                display = currentActivity.WindowManager.DefaultDisplay;
            }

            // The projection has to be taken at DefaultZoom, the zoom the final camera uses, so
            // that the pixel offset holds there; the original zoom is restored afterwards so the
            // camera move starts from the user's view.
            var originalZoom = GoogleMap.CameraPosition.Zoom;
            // Set map zoom for calculate the distance between the location of the pin and the origin of the overlay fragment.
            GoogleMap.MoveCamera(CameraUpdateFactory.ZoomTo(DefaultZoom));

            var projection = GoogleMap.Projection;
            var targetLocation = new LatLng(annotation.Coordinate.Latitude, annotation.Coordinate.Longitude);
            var screenLocation = projection.ToScreenLocation(targetLocation);

            var offset = GetOffsetForOverlayFragment(display);
            // With the pin at screen y 800 and an offset of -160, the new centre is the point at y
            // 640, so the pin ends up 160 pixels below the screen centre.
            var offsetLocation = new Point(screenLocation.X + offset.X, screenLocation.Y + offset.Y);
            var modifiedLocation = projection.FromScreenLocation(offsetLocation);
            var updateCamera = CameraUpdateFactory.NewLatLngZoom(modifiedLocation, DefaultZoom);
            GoogleMap.MoveCamera(CameraUpdateFactory.ZoomTo(originalZoom));

            if (animated)
            {
                // The fragment appears only when the animation finishes; OnCancel does nothing, so
                // a cancelled animation shows no overlay and IsOpenOverlayFragment stays false.
                GoogleMap.AnimateCamera(updateCamera, new CancelableCallback(() =>
                {
                    DisplayOverlayFragment(annotation);
                }));
            }
            else
            {
                GoogleMap.MoveCamera(updateCamera);
                DisplayOverlayFragment(annotation);
            }

            // True means the show has started; when animated, the fragment appears later.
            return true;
        }

        public bool CloseOverlayFragment()
        {
            if (!IsOpenOverlayFragment)
            {
                return false;
            }

            var fragmentTransaction = ChildFragmentManager.BeginTransaction();
            // Subclasses can add animations to the removal before it is committed.
            OnBeforeCloseFragmentChanging(fragmentTransaction);
            fragmentTransaction.Remove(CurrentOverlayFragment);
            fragmentTransaction.Commit();

            // The hook receives the fragment before the reference is cleared.
            OnCloseOverlayFragment(CurrentOverlayFragment);
            CurrentOverlayFragment = null;
            IsOpenOverlayFragment = false;

            return true;
        }

        protected virtual void SimpleSelectedAnnotation(object sender, TGeoAnnotation e)
        {
            ShowOverlayFragment(e);
        }

        protected Point GetOffsetForOverlayFragment(Display display)
        {
            var displayPoint = new Point();
            display.GetSize(displayPoint);

            // A negative y moves the point up the screen by height / LatitudePerCents pixels.
            return new Point(0, (int)(-displayPoint.Y / LatitudePerCents));
        }

        protected abstract int OverlayResourceId { get; }

        protected abstract Fragment GetOverlayFragment(GoogleMap googleMap, TGeoAnnotation annotation);

        protected virtual void OnOpenOverlayFragment(Fragment fragment, TGeoAnnotation annotation)
        {
        }

        protected virtual void OnCloseOverlayFragment(Fragment fragment)
        {
        }

        private void DisplayOverlayFragment(TGeoAnnotation annotation)
        {
            // The subclass builds the fragment, and OnOpenOverlayFragment sees it before the
            // transaction runs.
            CurrentOverlayFragment = GetOverlayFragment(GoogleMap, annotation);
            OnOpenOverlayFragment(CurrentOverlayFragment, annotation);

            var fragmentTransaction = ChildFragmentManager.BeginTransaction();
            OnBeforeDisplayFragmentChanging(fragmentTransaction);
            // Replace swaps out whatever fragment is already in the container.
            fragmentTransaction.Replace(OverlayResourceId, CurrentOverlayFragment);
            fragmentTransaction.Commit();
            IsOpenOverlayFragment = true;
        }

        protected virtual void OnBeforeDisplayFragmentChanging(FragmentTransaction transaction)
        {
            // Fades are set for enter, exit, pop enter and pop exit, in that order.
            transaction.SetCustomAnimations(Android.Resource.Animation.FadeIn, Android.Resource.Animation.FadeOut, Android.Resource.Animation.FadeIn, Android.Resource.Animation.FadeOut);
        }

        protected virtual void OnBeforeCloseFragmentChanging(FragmentTransaction transaction)
        {
        }

        /// <summary>
        /// Adapts an action to the map's animation callback; the action runs only when the
        /// animation finishes.
        /// </summary>
        class CancelableCallback : Java.Lang.Object, GoogleMap.ICancelableCallback
        {
            private readonly Action completeAciton;

            public CancelableCallback(Action completeAciton)
            {
                this.completeAciton = completeAciton;
            }

            public void OnCancel()
            {
            }

            public void OnFinish()
            {
                this.completeAciton?.Invoke();
            }
        }
    }
}
