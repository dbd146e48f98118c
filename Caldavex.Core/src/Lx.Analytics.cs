/*
 * Static entry points for analytics that resolve IAnalyticsProvider on every call and skip
 * tracking when none is registered, so callers need no null checks.
 */
using System;
using System.Collections.Generic;

using Caldavex.Core.Listeners.Interfaces;
using Caldavex.Core.Providers.Interfaces;

using MvvmCross;

namespace Caldavex.Core
{
    public static class Lx
    {
        public static class Analytics
        {
            public static void TrackCampaign(string uri)
            {
                if (Mvx.IoCProvider.TryResolve(out IAnalyticsProvider ap))
                {
                    ap.TrackCampaign(uri);
                }
            }

            /// <summary>
            /// The provider is cast to IAnalyticsListener here; a provider that does not implement
            /// that interface makes this call throw InvalidCastException.
            /// </summary>
            public static void TrackException(Exception ex, bool fatal = false)
            {
                if (Mvx.IoCProvider.TryResolve(out IAnalyticsProvider ap))
                {
                    ((IAnalyticsListener)ap).TrackException(ex, fatal);
                }
            }

            public static void TrackTitleViewModel(string title)
            {
                if (Mvx.IoCProvider.TryResolve(out IAnalyticsProvider ap))
                {
                    ap.TrackTitleViewModel(title);
                }
            }

            /// <summary>
            /// Same cast as TrackException; properties may be left null and are passed on as given.
            /// </summary>
            public static void TrackEvent(string eventCategory, string eventName, IDictionary<string, string> properties = null)
            {
                if (Mvx.IoCProvider.TryResolve(out IAnalyticsProvider ap))
                {
                    ((IAnalyticsListener)ap).TrackEvent(eventCategory, eventName, properties);
                }
            }
        }
    }
}
