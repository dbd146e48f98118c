/*
 * Receives push notification callbacks, each tagged with a PlatformType: taps, messages, errors,
 * registration and unregistration.
 */
using Caldavex.PublicApi.SDK;
using Newtonsoft.Json.Linq;

namespace Caldavex.Core.Listeners.Interfaces
{
    public interface IPushNotificationListener
    {
        /// <summary>
        /// Tap and message payloads arrive as a Newtonsoft JObject; errors carry a string message
        /// and registration a token.
        /// </summary>
        void OnTapReceived(JObject values, PlatformType deviceType);

        void OnMessageReceived(JObject values, PlatformType deviceType);

        void OnErrorReceived(string message, PlatformType deviceType);

        void OnRegistered(string token, PlatformType deviceType);

        void OnUnregistered(PlatformType deviceType);
    }
}
