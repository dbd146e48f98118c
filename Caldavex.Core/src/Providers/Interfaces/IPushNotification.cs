/*
 * Push notification setup: a listener type chosen through Initialize, a settable token, and
 * register and unregister calls.
 */
using System.Threading.Tasks;
using Caldavex.Core.Listeners;
using Caldavex.Core.Listeners.Interfaces;

namespace Caldavex.Core.Providers.Interfaces
{
    public interface IPushNotification
    {
        IPushNotificationListener Listener { get; }

        /// <summary>
        /// The new() constraint lets an implementation create the listener itself.
        /// </summary>
        void Initialize<T>() where T : IPushNotificationListener, new();

        string Token { get; set; }

        Task Register();

        Task Unregister();
    }
}
