using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Caldavex.PublicApi.SDK;


namespace Caldavex.Core.Providers.Interfaces
{
    /// <summary>
    /// Интерфейс представляет контракт провайдера для работы с магазинами.
    /// </summary>
    public interface IMerchantsProvider : ISmartGatewayProvider<MerchantInfoModel>
    {
        /// <summary>
        /// Получает отфильтрованный по магазинам и по городу список магазинов.
        /// </summary>
        /// <param name="id">Код оффера.</param>
        /// <param name="merchantsIds">Список кодов магазина.</param>
        /// <param name="cityId">Код города.</param>
        /// <param name="from">Индекс первого элемента выборки.</param>
        /// <param name="count">Количество записей.</param>
        /// <param name="ct">Отмена.</param>
        /// <returns>Отфильтрованный список магазинов.</returns>
        Task<IList<MerchantInfoModel>> GetMerchantsById(
            Guid? id = null,
            IEnumerable<int> merchantsIds = null,
            int? cityId = null,
            int? from = null,
            int? count = null,
            CancellationToken ct = default
        );
    }
}
