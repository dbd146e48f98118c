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
            // Ticks come from the local clock time with the offset dropped, then are labelled UTC
            // without conversion; 10:00 +03:00 is sent as 10:00 UTC.
            DateTime? timeFrom = historyFilter.FromDate.HasValue ? new DateTime(historyFilter.FromDate.Value.Ticks, DateTimeKind.Utc) : (DateTime?)null;
            // Null bounds stay null, so the API gets no limit on that side.
            DateTime? timeTo = historyFilter.ToDate.HasValue ? new DateTime(historyFilter.ToDate.Value.Ticks, DateTimeKind.Utc) : (DateTime?)null;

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
            // Same conversion: clock ticks are kept and the offset is discarded, not applied.
            DateTime? timeFrom = filter_createDateFrom.HasValue ? new DateTime(filter_createDateFrom.Value.Ticks, DateTimeKind.Utc) : (DateTime?) null;
            DateTime? timeTo = filter_createDateTo.HasValue ? new DateTime(filter_createDateTo.Value.Ticks, DateTimeKind.Utc) : (DateTime?) null;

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
            // Same offset-dropping conversion as GetHistory.
            DateTime? timeFrom = filter_createDateFrom.HasValue ? new DateTime(filter_createDateFrom.Value.Ticks, DateTimeKind.Utc) : (DateTime?)null;
            DateTime? timeTo = filter_createDateTo.HasValue ? new DateTime(filter_createDateTo.Value.Ticks, DateTimeKind.Utc) : (DateTime?)null;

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
