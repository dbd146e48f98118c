/*
 * Fans analytics calls out to registered listeners: each Track method forwards its arguments
 * unchanged to every listener, in registration order. Because the class is itself an
 * IAnalyticsListener, one provider can be registered as a listener of another.
 */
using Caldavex.Core.Listeners.Interfaces;
using Caldavex.Core.Providers.Interfaces;
using MvvmCross;
using System;
using System.Collections.Generic;

namespace Caldavex.Core.Providers
{
    public abstract class BaseAnalyticsProvider : IAnalyticsProvider, IAnalyticsListener
    {
        private IList<IAnalyticsListener> listeners;
        /// <summary>
        /// Created on first access, so with no listeners registered every Track call does nothing.
        /// </summary>
        protected IList<IAnalyticsListener> Listeners => listeners ?? (listeners = new List<IAnalyticsListener>());

        public void TrackCampaign(string uri)
        {
            foreach (var listener in Listeners)
            {
                listener.TrackCampaign(uri);
            }
        }

        public void TrackException(Exception exception, bool fatal)
        {
            foreach (var listener in Listeners)
            {
                listener.TrackException(exception, fatal);
            }
        }

        public void TrackTitleViewModel(string title)
        {
            foreach (var listener in Listeners)
            {
                listener.TrackTitleViewModel(title);
            }
        }

        public void TrackEvent(string eventCategory, string eventName, IDictionary<string, string> properties = null)
        {
            foreach (var listener in Listeners)
            {
                listener.TrackEvent(eventCategory, eventName, properties);
            }
        }

        public void RegisterListener<T>(T instance) where T : IAnalyticsListener =>
            Listeners.Add(instance);

        /// <summary>
        /// Builds T through MvvmCross's IoCConstruct, which fills its constructor from the
        /// container, then adds it; calling this twice adds two separate instances.
        /// </summary>
        public void RegisterListener<T>() where T : class, IAnalyticsListener
              => RegisterListener(Mvx.IoCProvider.IoCConstruct<T>());
    }
}
