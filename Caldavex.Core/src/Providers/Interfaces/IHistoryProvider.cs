using System;
using System.Threading;
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Providers.Interfaces
{
    /// <summary>
    /// Контракт провайдера получения истории покупок и начислений пользователя.
    /// </summary>
    public interface IHistoryProvider : ISmartPagedGatewayProvider<HistoryItemModel, HistoryFilter>
    {
        /// <summary>
        /// Получить значения атрибутов пользователя
        /// </summary>
        /// <param name="ct">отмена</param>
        Task<ResultWrapper<ResultModelOfPersonAttributeValueHistoryModel>> GetUserAttributeValuesHistory(string logicalName, DateTimeOffset? filter_createDateFrom, DateTimeOffset? filter_createDateTo, bool? filter_sortDescendingByCreateDateTime, int? filter_from, int? filter_count, CancellationToken ct = default);

        /// <summary>
		/// Получить историю пожертвований.
		/// </summary>
		/// <param name="cardId">ID карты покупателя.</param>
		/// <param name="filter_createDateTo">1-я граница диапазона, в рамках которого будет выполняться фильтрация.</param>
		/// <param name="filter_createDateFrom">2-я граница диапазона (по возрастанию), в рамках которого будет выполняться фильтрация.</param>
		/// <param name="ct">отмена</param>
		/// <returns>Модель результата операции.</returns>
        Task<ResultWrapper<ResultModelOfHistoryAggregateWithdrawRewardModel>> GetHistoryAggregateWithdrawRewardPurchase(
            DateTimeOffset? filter_createDateFrom,
            DateTimeOffset? filter_createDateTo,
            int? cardId,
            HistoryItemType? historyItemType,
            bool? currentUser,
            CancellationToken ct = default);
    }
}
