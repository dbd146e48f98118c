/*
 * An analytics provider that is itself a listener and takes further listeners.
 */
using Caldavex.Core.Listeners.Interfaces;

namespace Caldavex.Core.Providers.Interfaces
{
    /// <summary>
    /// Контракт аналитического провайдера.
    /// </summary>
    public interface IAnalyticsProvider : IAnalyticsListener
    {
        void RegisterListener<T>(T instance) where T : IAnalyticsListener;
        /// <summary>
        /// This overload takes only the listener type, with no instance argument, and it must be a
        /// class.
        /// </summary>
        void RegisterListener<T>() where T : class, IAnalyticsListener;
    }
}
