/*
 * Sends two one-time analytics events: whether the app is background-restricted, and whether
 * notifications are effectively enabled. Init needs a current top activity from MvvmCross. If it
 * finds none, or if tracking throws, nothing is marked as sent, so a later Init call tries again.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using AndroidX.Core.App;
using static Caldavex.Core.Lx;
using Mvx = MvvmCross.Mvx;

namespace Caldavex.Core.Droid.Implements
{
    public static class NotificationEnableAnalytics
    {
        private const string BackgroundRestrictedEventKey = "background_restricted_";
        private const string NotificationsEnabledEventKey = "android_notifications_enabled_";
        /// <summary>
        /// This is set only after both events have been tracked.
        /// </summary>
        private static bool _analyticsSent;

        public static void Init()
        {
            if (!_analyticsSent && Mvx.IoCProvider.TryResolve(out MvvmCross.Platforms.Android.IMvxAndroidCurrentTopActivity androidCurrentTopActivity))
            {
                try
                {
                    // The event name is empty, and the state rides in the value through
                    // bool.ToString, for example "background_restricted_True".
                    Analytics.TrackEvent(string.Empty, $"{BackgroundRestrictedEventKey}{IsBackgroundRestricted(androidCurrentTopActivity.Activity).ToString()}");
                    Analytics.TrackEvent(string.Empty, $"{NotificationsEnabledEventKey}{AreNotificationsEnabled(androidCurrentTopActivity.Activity).ToString()}");
                    _analyticsSent = true;
                }
                catch (Exception exception)
                {
                    Analytics.TrackException(exception);
                }
            }
        }

        private static bool IsBackgroundRestricted(Activity activity)
        {
            var activityManager = (ActivityManager)activity.GetSystemService(Context.ActivityService);

            // A missing ActivityManager is reported as restricted.
            return activityManager == null || activityManager.IsBackgroundRestricted;
        }

        private static bool AreNotificationsEnabled(Activity activity)
        {
            // On API 26 and up, notifications count as off when they are disabled app-wide or when
            // any single channel has importance None.
            if ((int)Build.VERSION.SdkInt >= 26)
            {
                var notificationManager = (NotificationManager)activity.GetSystemService(Context.NotificationService);

                if (!notificationManager.AreNotificationsEnabled())
                {
                    return false;
                }

                var notificationChannels = notificationManager.NotificationChannels;

                foreach (var channel in notificationChannels)
                {
                    if (channel.Importance == NotificationImportance.None)
                    {
                        return false;
                    }
                }
            }
            else
            {
                // Below API 26 there are no channels, so only the compat app-wide check applies.
                return NotificationManagerCompat.From(activity).AreNotificationsEnabled();
            }

            return true;
        }
    }
}
