/*
 * Gateway purchase history: a filtered history list, the attribute value history for one logical
 * name, and a withdraw and reward aggregate. All three methods carry CheckAuth true.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Attributes;
using Caldavex.Core.Services.Models;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Services.Interfaces
{
    public interface IGatewayPurcaseHistoryService
    {
        [Service(CheckAuth = true)]
        Task<ResultWrapper<ResultModelOfHistoryListModel>> GetHistory(
            HistoryFilter historyFilter,
            ApiMethodContext context = null);

        /// <summary>
        /// The CancellationToken comes before the ApiMethodContext, so passing a context by
        /// position also requires a token. Named arguments avoid that.
        /// </summary>
        [Service(CheckAuth = true)]
        Task<ResultWrapper<ResultModelOfPersonAttributeValueHistoryModel>> GetUserAttributeValuesHistory(
            string logicalName,
            DateTimeOffset? filter_createDateFrom,
            DateTimeOffset? filter_createDateTo,
            bool? filter_sortDescendingByCreateDateTime,
            int? filter_from,
            int? filter_count,
            CancellationToken ct = default(CancellationToken),
            ApiMethodContext context = null);

        /// <summary>
        /// Every filter argument here is nullable, including cardId, historyItemType and
        /// currentUser, while ct and context keep their defaults.
        /// </summary>
        [Service(CheckAuth = true)]
        Task<ResultWrapper<ResultModelOfHistoryAggregateWithdrawRewardModel>> GetHistoryAggregateWithdrawRewardPurchase(
            DateTimeOffset? filter_createDateFrom,
            DateTimeOffset? filter_createDateTo,
            int? cardId,
            HistoryItemType? historyItemType,
            bool? currentUser,
            CancellationToken ct = default(CancellationToken),
            ApiMethodContext context = null);
    }
}
