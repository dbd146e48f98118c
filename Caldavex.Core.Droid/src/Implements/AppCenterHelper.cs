/*
 * Registers App Center analytics, and crash reporting when enabled, at startup, and tells the
 * shared base helper whether events may be sent. Both OnCreate and GetCanTrack read IAppSettings
 * from the MvvmCross container and skip all work on an emulator. OnCreate must run before any
 * tracking call, because the Analytics calls in PlatformTrackEvent only reach a started App
 * Center.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.OS;

using Caldavex.Core.Helpers;

using MvvmCross;

using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;

using Caldavex.Core.Droid;
using Caldavex.Core.Settings.Interfaces;

namespace Caldavex.Core.Droid.Implements
{
    public class AppCenterHelper : BaseAppCenterHelper
    {
        protected override void PlatformTrackEvent(string eventName)
        {
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent(eventName, null);
        }

        protected override void PlatformTrackEvent(string eventName, Dictionary<string, string> properties)
        {
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent(eventName, properties);
        }

        /// <summary>
        /// Tracking is allowed only when settings resolve and the device is reported as a real
        /// device.
        /// </summary>
        protected override bool GetCanTrack()
        {
            if (!Mvx.IoCProvider.TryResolve(out IAppSettings settings))
            {
                return false;
            }

            // Comparing the nullable result to false means a missing Environment or
            // DeviceInfoSettings yields null, and so disables tracking.
            return settings.Environment?.DeviceInfoSettings?.IsEmulator == false;
        }

        public static void OnCreate(Activity context)
        {
            try
            {
                if (!Mvx.IoCProvider.TryResolve(out IAppSettings settings))
                {
                    return;
                }
                // Unlike GetCanTrack, this path has no null checks, so a missing settings branch
                // throws and is handed to App.SendException.
                if (settings.Environment.DeviceInfoSettings.IsEmulator)
                {
                    return;
                }

                // Analytics is always started, and Crashes is added only when the crash manager
                // flag is set.
                var knowTypes = new List<Type>() { typeof(Microsoft.AppCenter.Analytics.Analytics) };
                if (settings.Environment.HockeyApp.EnableCrashManager)
                {
                    knowTypes.Add(typeof(Crashes));
                }

                // The stored app key goes through KeyHockeyAppToAppCenter before it reaches
                // AppCenter.Start.
                AppCenter.Start(KeyHockeyAppToAppCenter(settings.Environment.HockeyApp.AppKey.Value), 
                                knowTypes.ToArray());
            }
            catch (Exception error)
            {
                App.SendException(error);
            }
        }
    }
}
