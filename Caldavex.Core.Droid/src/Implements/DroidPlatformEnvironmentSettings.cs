/*
 * Supplies the Android answers to the shared environment settings: platform type, device and app
 * info, and a device id. DeviceInfoSettings is filled once when the object is built, and DeviceId
 * is fetched lazily through DeviceIdHelper using the context given to the constructor.
 */
using System;
using Android.Content;
using Android.OS;
using Caldavex.Core.Settings;
using Caldavex.Core.Settings.Client;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.PublicApi.SDK;
using Mvx = MvvmCross.Mvx;

namespace Caldavex.Core.Droid.Implements
{
    public class DroidPlatformEnvironmentSettings : IPlatformEnvironmentSettings
    {
        public DroidPlatformEnvironmentSettings(Context context)
        {
            CurrentContext = context;
        }

        /// <summary>
        /// This reads from the Application context rather than the constructor context. A device
        /// counts as an emulator when its build fingerprint contains "vbox" or "generic".
        /// </summary>
        public IDeviceInfoSettings DeviceInfoSettings { get; } = new DeviceInfoSettings
        {
            SystemVersion = Build.VERSION.Sdk,
            Bundle = global::Android.App.Application.Context.PackageName,
            Version = global::Android.App.Application.Context.PackageManager.GetPackageInfo(global::Android.App.Application.Context.PackageName, 0).VersionName,
            Build = global::Android.App.Application.Context.PackageManager.GetPackageInfo(global::Android.App.Application.Context.PackageName, 0).VersionCode.ToString(),
            DeviceModel = Build.Model,
            IsEmulator = (Build.Fingerprint != null && (Build.Fingerprint.Contains("vbox") || Build.Fingerprint.Contains("generic")))
        };

        protected Context CurrentContext { get; }

        public PlatformType Platform => PlatformType.Android;

        private Guid? deviceId;

        /// <summary>
        /// The first read creates a DeviceIdHelper and caches its result, so later reads skip the
        /// storage lookup.
        /// </summary>
        public Guid DeviceId
        {
            get
            {
                if (!deviceId.HasValue)
                {
                    DeviceIdHelper deviceIdHelper = new DeviceIdHelper(CurrentContext);
                    deviceId = deviceIdHelper.DeviceId;
                }

                return deviceId.Value;
            }
        }
    }
}
