using System;
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Decorators;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Services
{
    /// <summary>
    /// Wraps the notification endpoints: delete, mark as read, unread count and paged list.
    /// </summary>
    public class GatewayNotificationsService : BaseService, IGatewayNotificationsService
    {
        private const int DefaultExpiresInSeconds = 600;

        public GatewayNotificationsService(IAppSettings appSettings, IServiceDecorator serviceDecorator) : base(appSettings, serviceDecorator)
        {
        }

        public Task<ResultWrapper<ResultModel>> Delete(int notificationId, ApiMethodContext context)
        {
            return SendApiMethod(() => AppSettings.Client.Notification_DeleteAsync(notificationId), context);
        }

        public Task<ResultWrapper<ResultModelOfNotificationViewModel>> SetReaded(int notificationId, ApiMethodContext context)
        {
            // Marking as read returns the updated notification model, not just a status.
            return SendApiMethod(() => AppSettings.Client.Notification_ReadAsync(notificationId), context);
        }

        public Task<ResultWrapper<ResultModelOfNotificationsCountViewModel>> GetUnreadedCount(ApiMethodContext context)
        {
            return SendApiMethod(() => AppSettings.Client.Notification_GetCountAsync(), context);
        }

        /// <summary>
        /// pageRequest must not be null; it is dereferenced when SendApiMethod invokes the lambda.
        /// </summary>
        public Task<ResultWrapper<ResultModelOfPagedViewModelOfNotificationViewModel>> GetNotifications(PageRequest pageRequest, ApiMethodContext context)
        {
            return SendApiMethod(() => 
                AppSettings.Client.Notification_GetNotificationsAsync(pageRequest.From, pageRequest.Count), context);
        }
    }
}
