using Android.Gms.Maps;
using Android.Views;
using Android.Widget;

namespace Caldavex.Module.MerchantsV2.Droid.Views
{
    public partial class MerchantsFragment
    {
        /// <summary>
        /// The buttons over the map: side menu, zoom and my location (its tap is set up with the
        /// location permission in SetupMap).
        /// </summary>
        private void SetupOverlayButtons(View view)
        {
            MenuButton = view.FindViewById<ImageView>(Resource.Id.menuButton);
            ZoomInButton = view.FindViewById<ImageView>(Resource.Id.zoomInButton);
            ZoomOutButton = view.FindViewById<ImageView>(Resource.Id.zoomOutButton);
            LocationButton = view.FindViewById<ImageView>(Resource.Id.locationButton);

            MenuButton.Click += (_, __) => ViewModel.ToggleMenu();
            ZoomInButton.Click += (_, __) => Map?.AnimateCamera(CameraUpdateFactory.ZoomIn());
            ZoomOutButton.Click += (_, __) => Map?.AnimateCamera(CameraUpdateFactory.ZoomOut());
        }
    }
}
