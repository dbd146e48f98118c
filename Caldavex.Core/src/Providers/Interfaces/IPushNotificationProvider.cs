/*
 * Sends a platform push token along with its platform type. The Task gives the caller no success
 * result.
 */
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Providers.Interfaces
{
    public interface IPushNotificationProvider
    {
        Task TryRegisterPushNotificationsToken(string platformToken, PlatformType platformType);
    }
}
