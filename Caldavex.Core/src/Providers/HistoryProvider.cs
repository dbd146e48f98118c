/*
 * Supplies purchase history pages to the SmartPagedGatewayProvider base through LoadData, and adds
 * two direct queries: attribute value history and aggregated withdraw/reward totals. The two
 * direct queries turn any exception into an error result instead of letting it escape, so callers
 * get a wrapper in place of the exception.
 */
using Caldavex.Core.Models;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.PublicApi.SDK;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Caldavex.Core.Providers
{
    public class HistoryProvider : SmartPagedGatewayProvider<HistoryItemModel, HistoryFilter>, IHistoryProvider
    {
        public HistoryProvider(IGatewayPurcaseHistoryService purcaseHistoryService)
        {
            PurcaseHistoryService = purcaseHistoryService;
        }

        private IGatewayPurcaseHistoryService PurcaseHistoryService { get; }

        protected override async Task<IList<HistoryItemModel>> LoadData(HistoryFilter filter, CancellationToken ct)
        {
            var result = await PurcaseHistoryService.GetHistory(filter, ct);

            // Returns the Rows of the paged data, or null when the response has no Data.
            return result.ResultModel.Data?.Rows;
        }

        public async Task<ResultWrapper<ResultModelOfPersonAttributeValueHistoryModel>> GetUserAttributeValuesHistory(string logicalName, DateTimeOffset? filter_createDateFrom, DateTimeOffset? filter_createDateTo, bool? filter_sortDescendingByCreateDateTime, int? filter_from, int? filter_count, CancellationToken ct = default)
        {
            try
            {
                var result = await PurcaseHistoryService.GetUserAttributeValuesHistory(logicalName, filter_createDateFrom, filter_createDateTo, filter_sortDescendingByCreateDateTime, filter_from, filter_count, ct);

                return result;
            }
            catch (Exception e)
            {
                // Any exception, including cancellation through ct, becomes a wrapper whose Result
                // has State Error and the exception's message; the exception type and stack are
                // lost, so callers must check State instead of catching.
                return new ResultWrapper<ResultModelOfPersonAttributeValueHistoryModel>(
                    new ResultModelOfPersonAttributeValueHistoryModel()
                    {
                        Result = new Result()
                        {
                            State = ResultState.Error,
                            Message = e.Message
                        }
                    });
            }
        }

        /// <summary>
        /// cardId, historyItemType and currentUser narrow the aggregate; null values are forwarded
        /// as null.
        /// </summary>
        public async Task<ResultWrapper<ResultModelOfHistoryAggregateWithdrawRewardModel>> GetHistoryAggregateWithdrawRewardPurchase(DateTimeOffset? filter_createDateFrom, DateTimeOffset? filter_createDateTo, int? cardId, HistoryItemType? historyItemType, bool? currentUser, CancellationToken ct = default)
        {
            try
            {
                var result = await PurcaseHistoryService.GetHistoryAggregateWithdrawRewardPurchase(filter_createDateFrom, filter_createDateTo, cardId, historyItemType, currentUser, ct);

                return result;
            }
            catch (Exception e)
            {
                // Same conversion as in GetUserAttributeValuesHistory: an exception with message X
                // yields a wrapper with State Error, Message X and no data.
                return new ResultWrapper<ResultModelOfHistoryAggregateWithdrawRewardModel>(
                    new ResultModelOfHistoryAggregateWithdrawRewardModel()
                    {
                        Result = new Result()
                        {
                            State = ResultState.Error,
                            Message = e.Message
                        }
                    });
            }
        }
    }
}
