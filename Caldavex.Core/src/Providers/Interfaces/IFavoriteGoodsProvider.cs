using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Providers.Interfaces
{
    /// <summary>
    /// Results are returned in ResultWrapper so that the caller can inspect failures.
    /// </summary>
    public interface IFavoriteGoodsProvider
    {
        /// <summary>
        /// Получает список избранных товаров
        /// </summary>
        /// <param name="fromDate">Дата начала</param>
        /// <param name="toDate">Дата окончания</param>
        /// <param name="from">Индекс первого записи</param>
        /// <param name="count">Количество записей</param>
        /// <param name="ct">Токен отмены</param>
        /// <returns>Список избранных товаров</returns>
        Task<IList<FavoriteGoodsCommonViewModel>> GetGroupFavoriteGoods(System.DateTimeOffset fromDate, 
            System.DateTimeOffset toDate, int from, int count, CancellationToken ct);
        /// <summary>
        /// Loads one favourite-goods entry by its id.
        /// </summary>
        Task<ResultWrapper<ResultModelOfFavoriteGoodsCommonViewModel>> GetFavoriteGoods(int id, CancellationToken ct);
        /// <summary>
        /// Places goodsId at position within favourite set id; pin is passed through to the call.
        /// </summary>
        Task<ResultWrapper<ResultModel>> SetFavoriteGoods(int id, int position, int goodsId, string pin, CancellationToken ct);
        Task<ResultWrapper<ResultModel>> DeleteFavoriteGoods(int id, CancellationToken ct);
        /// <summary>
        /// from and count are nullable; when null the paging is left to the server. name filters by
        /// goods name.
        /// </summary>
        Task<ResultWrapper<ResultModelOfPagedViewModelOfGoodsCatalogLeafViewModel>> GetFavoriteGoodsList(int id, int? from, int? count, string name, CancellationToken ct);
    }
}
