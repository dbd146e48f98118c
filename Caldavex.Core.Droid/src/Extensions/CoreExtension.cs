/*
 * Builds the User-Agent string for this client from Android build properties and the environment's
 * device id.
 */
using Caldavex.Core.Settings.Client;

namespace Caldavex.Core.Droid.Extensions
{
    public static class CoreExtension
    {
        public static string GetUserAgent(this IClientEnvironment clientEnvironment)
        {
            string device = Android.OS.Build.Serial;
            string product = Android.OS.Build.Display;
            string sdkRelease = Android.OS.Build.VERSION.Release;
            string sdk = Android.OS.Build.VERSION.Sdk;
            string model = Android.OS.Build.Model;
            string sdkInt = Android.OS.Build.VERSION.Sdk;
            string deviceId = clientEnvironment.DeviceId.ToString();

            // Both sdkInt and sdk hold VERSION.Sdk, so the same API level appears after the model
            // and again after build/.
            return $"Caldavex-Mobile-{product}/{sdkRelease} (Android/{device}; {model}/{sdkInt}) deviceId/{deviceId} build/{sdk}";
        }
    }
}
