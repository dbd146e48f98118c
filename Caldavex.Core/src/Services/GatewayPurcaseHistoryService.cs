using System;
using System.Threading;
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
    /// Wraps history endpoints; date filters are turned into UTC DateTime values before sending.
    /// </summary>
    public class GatewayPurcaseHistoryService : BaseService, IGatewayPurcaseHistoryService
    {
        private const int DefaultExpiresInSeconds = 600;

        public GatewayPurcaseHistoryService(IAppSettings appSettings, IServiceDecorator serviceDecorator) : base(appSettings, serviceDecorator)
        {
        }

        public Task<ResultWrapper<ResultModelOfHistoryListModel>> GetHistory(HistoryFilter historyFilter, ApiMethodContext context)
        {
            // The offset is applied when converting to UTC; 10:00 +03:00 is sent as 07:00 UTC.
            DateTime? timeFrom = historyFilter.FromDate.HasValue ? historyFilter.FromDate.Value.UtcDateTime : (DateTime?)null;
            // Null bounds stay null, so the API gets no limit on that side.
            DateTime? timeTo = historyFilter.ToDate.HasValue ? historyFilter.ToDate.Value.UtcDateTime : (DateTime?)null;

            // The dates are worked out once, before the lambda, so every invocation sends the same
            // values.
            return SendApiMethod(() => AppSettings.Client.History_GetHistoryAsync(timeFrom, timeTo, historyFilter.CardId, 
                historyFilter.From, historyFilter.Count, historyFilter.HistoryItemType, historyFilter.ChequeNumber), context);
        }

        public Task<ResultWrapper<ResultModelOfPersonAttributeValueHistoryModel>> GetUserAttributeValuesHistory(
            string logicalName, 
            DateTimeOffset? filter_createDateFrom, 
            DateTimeOffset? filter_createDateTo, 
            bool? filter_sortDescendingByCreateDateTime, 
            int? filter_from, 
            int? filter_count, 
            CancellationToken ct = default, 
            ApiMethodContext context = null)
        {
            // The offset is applied when converting to UTC, as in GetHistory.
            DateTime? timeFrom = filter_createDateFrom.HasValue ? filter_createDateFrom.Value.UtcDateTime : (DateTime?) null;
            DateTime? timeTo = filter_createDateTo.HasValue ? filter_createDateTo.Value.UtcDateTime : (DateTime?) null;

            // ct is passed only to the client call; SendApiMethod does not receive it.
            return SendApiMethod(() => 
                AppSettings.Client.User_GetUserAttributeValuesHistoryAsync(
                    logicalName,
                    timeFrom,
                    timeTo,
                    filter_sortDescendingByCreateDateTime,
                    filter_from,
                    filter_count,
                    ct),
                context);
        }

        public Task<ResultWrapper<ResultModelOfHistoryAggregateWithdrawRewardModel>> GetHistoryAggregateWithdrawRewardPurchase(
            DateTimeOffset? filter_createDateFrom, 
            DateTimeOffset? filter_createDateTo,
            int? cardId,
            HistoryItemType? historyItemType,
            bool? currentUser,
            CancellationToken ct = default, 
            ApiMethodContext context = null)
        {
            // Same conversion to UTC as GetHistory.
            DateTime? timeFrom = filter_createDateFrom.HasValue ? filter_createDateFrom.Value.UtcDateTime : (DateTime?)null;
            DateTime? timeTo = filter_createDateTo.HasValue ? filter_createDateTo.Value.UtcDateTime : (DateTime?)null;

            // currentUser and historyItemType pass through unchanged; null leaves that filter out.
            return SendApiMethod(() =>
                    AppSettings.Client.History_GetHistoryAggregateWithdrawRewardPurchaseAsync(
                        timeFrom,
                        timeTo,
                        cardId,
                        historyItemType,
                        currentUser,
                        ct),
                context);
        }
    }
}
