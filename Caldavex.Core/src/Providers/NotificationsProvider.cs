/*
 * Serves notification pages to the SmartPagedGatewayProvider base through LoadData, and wraps
 * single-notification actions; Delete and SetReaded return the service's task directly without
 * awaiting it.
 */
using Caldavex.Core.Models;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.PublicApi.SDK;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Caldavex.Core.Providers
{
    public class NotificationsProvider : SmartPagedGatewayProvider<NotificationViewModel, PageRequest>, INotificationsProvider
    {
        public NotificationsProvider(IGatewayNotificationsService notificationsService)
        {
            NotificationsService = notificationsService;
        }

        protected IGatewayNotificationsService NotificationsService { get; }

        public Task<ResultWrapper<ResultModel>> Delete(int notificationId, CancellationToken token = default) =>
            NotificationsService.Delete(notificationId, token);

        public Task<ResultWrapper<ResultModelOfNotificationViewModel>> SetReaded(int notificationId, CancellationToken token = default) =>
            NotificationsService.SetReaded(notificationId, token);

        public async Task<int> GetUnreadedCount(CancellationToken ct = default)
        {
            // The caller's token is wrapped in an ApiMethodContext marked longTerm; a null
            // UnReadCount reads as 0, and, unlike in NotificationsCounterProvider, service
            // exceptions reach the caller.
            var wrapperResult = await NotificationsService.GetUnreadedCount(ApiMethodContext.WithCancellation(ct, longTerm: true));

            return wrapperResult.ResultModel.Data.UnReadCount ?? default;
        }

        protected override async Task<IList<NotificationViewModel>> LoadData(PageRequest filter, CancellationToken ct)
        {
            var result = await NotificationsService.GetNotifications(filter, ct);

            // The page request is passed to the service unchanged as the filter; the returned list
            // is the result model's Data.
            return result.ResultModel.Data;
        }
    }
}
