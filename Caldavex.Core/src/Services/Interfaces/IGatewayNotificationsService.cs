/*
 * Gateway notifications: a paged list, delete, mark as read, and unread count. All four methods
 * carry CheckAuth true and take an optional ApiMethodContext.
 */
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Attributes;
using Caldavex.Core.Services.Models;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Services.Interfaces
{
    public interface IGatewayNotificationsService
    {
        /// <summary>
        /// Paging comes as one PageRequest object instead of separate from and count arguments.
        /// </summary>
        [Service(CheckAuth = true)]
        Task<ResultWrapper<ResultModelOfPagedViewModelOfNotificationViewModel>> GetNotifications(
            PageRequest pageRequest,
            ApiMethodContext context = null);

        [Service(CheckAuth = true)]
        Task<ResultWrapper<ResultModel>> Delete(int notificationId, ApiMethodContext context = null);

        /// <summary>
        /// SetReaded returns a notification model, while Delete returns only a plain ResultModel.
        /// </summary>
        [Service(CheckAuth = true)]
        Task<ResultWrapper<ResultModelOfNotificationViewModel>> SetReaded(int notificationId,
            ApiMethodContext context = null);

        [Service(CheckAuth = true)]
        Task<ResultWrapper<ResultModelOfNotificationsCountViewModel>> GetUnreadedCount(
            ApiMethodContext context = null);
    }
}
