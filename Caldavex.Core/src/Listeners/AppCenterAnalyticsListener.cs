/*
 * Forwards analytics calls to an App Center helper resolved from IoC; when none is registered,
 * every call does nothing.
 */
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.Listeners.Interfaces;
using MvvmCross;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Caldavex.Core.Listeners
{
    public class AppCenterAnalyticsListener : IAnalyticsListener
    {
        IAppCenterHelper appCenterHelper;
        /// <summary>
        /// A null result is not remembered, so resolution is retried on each access until a helper
        /// is registered.
        /// </summary>
        protected IAppCenterHelper AppCenterHelper => appCenterHelper = appCenterHelper ?? CreateAppCenterHelper();

        public void TrackCampaign(string uri) => AppCenterHelper?.TrackEvent($"TrackCampaign: {uri}");

        /// <summary>
        /// The fatal flag is not passed on.
        /// </summary>
        public void TrackException(Exception exception, bool fatal = false) => AppCenterHelper?.TrackException(exception);

        public void TrackTitleViewModel(string title) => AppCenterHelper?.TrackEvent($"TrackTitleView: {title}");

        public void TrackEvent(string eventCategory, string eventName, IDictionary<string, string> properties = null)
        {
            properties = properties ?? new Dictionary<string, string>();
            // The category is written into the caller's dictionary, replacing any existing key.
            // For example, category "Auth" with {a: 1} sends {a: 1, eventCategory: Auth}.
            properties["eventCategory"] = eventCategory;

            AppCenterHelper?.TrackEvent(eventName, properties.ToDictionary(x => x.Key, x => x.Value));
        }

        static IAppCenterHelper CreateAppCenterHelper() => Mvx.IoCProvider.TryResolve(out IAppCenterHelper appCenterHelper) ? appCenterHelper : null;
    }
}
