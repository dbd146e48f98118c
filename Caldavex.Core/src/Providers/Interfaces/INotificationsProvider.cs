/*
 * A paged notification source keyed by PageRequest, plus marking one notification read, deleting
 * one, and counting unread ones.
 */
using System.Threading;
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Providers.Interfaces
{
    /// <summary>
    /// Контракт провайдера получения списка уведомлений.
    /// </summary>
    public interface INotificationsProvider : ISmartPagedGatewayProvider<NotificationViewModel, PageRequest>
    {
        /// <summary>
        /// Returns a ResultWrapper around ResultModelOfNotificationViewModel; the token is
        /// optional.
        /// </summary>
        Task<ResultWrapper<ResultModelOfNotificationViewModel>> SetReaded(
            int notificationId, CancellationToken ct = default);

        Task<ResultWrapper<ResultModel>> Delete(
            int notificationId, CancellationToken ct = default);

        /// <summary>
        /// Returns a bare int count, not a ResultWrapper, unlike the two calls above.
        /// </summary>
        Task<int> GetUnreadedCount(CancellationToken ct = default);
    }
}
