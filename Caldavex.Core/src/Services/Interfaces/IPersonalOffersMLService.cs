using Caldavex.Core.Models;
using Caldavex.Core.Models.PersonalOffersML;
using Caldavex.Core.Services.Attributes;
using Caldavex.Core.Services.Models;
using System.Threading.Tasks;

namespace Caldavex.Core.Services.Interfaces
{
    /// <summary>
    /// MaxRetryCount = 0 means a failed recommendation request is reported once rather than
    /// repeated; CheckAuth = true because offers are per user.
    /// </summary>
    public interface IPersonalOffersMLService
    {
        /// <summary>
        /// Сервис для выдачи персональных рекомендаций от МЛ-сервиса.
        /// IPersonalOffersMLService.GetMyOffers.
        /// </summary>
        /// <param name="logicalName">Имя логической схемы. Если null, то используется значение по умолчанию.</param>
        /// <param name="context">Необязательные параметры для запроса к публичному апи.</param>
        /// <returns><see cref="ResultModelPersonalGoods"/> РЕЗУЛЬТАТ.</returns>
        [Service(CheckAuth = true, MaxRetryCount = 0)]
        Task<ResultWrapper<ResultModelPersonalGoods>> GetMyOffers(string logicalName, ApiMethodContext context = null);
    }
}
