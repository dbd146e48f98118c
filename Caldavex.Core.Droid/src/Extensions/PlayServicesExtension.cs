using Android.App;
using Android.Gms.Common;

namespace Caldavex.Core.Droid.Extensions
{
    public static class PlayServicesExtension
    {
        /// <summary>
        /// True when Google Play services (maps, location) can be used on this device.
        /// </summary>
        public static bool IsPlayServicesAvailable(this Activity activity) =>
            GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(activity) == ConnectionResult.Success;
    }
}
