using Caldavex.Core.Models;
using Caldavex.PublicApi.SDK;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Caldavex.Core.Services.Interfaces
{
    /// <summary>
    /// Mailing subscriptions; UpdateUserSubscriptions sends the given items as a whole set, and
    /// both calls take a CancellationToken rather than an ApiMethodContext.
    /// </summary>
    public interface ISubscriptionsService
    {
        /// <summary>
        /// Получает список подписок.
        /// </summary>
        /// <param name="ct">Отмена операции.</param>
        /// <returns>Результат запроса.</returns>
        Task<ResultWrapper<ResultModelOfListOfSubscriptionViewModel>> GetUserSubscriptions(CancellationToken ct = default);

        /// <summary>
        /// Обновить подписки.
        /// </summary>
        /// <param name="subscriptionViewModels">Подписки для обновления.</param>
        /// <param name="ct">Отмена операции.</param>
        /// <returns>Результат запроса.</returns>
        Task<ResultWrapper<ResultModel>> UpdateUserSubscriptions(IEnumerable<SubscriptionViewModel> subscriptionViewModels, CancellationToken ct = default);
    }
}
