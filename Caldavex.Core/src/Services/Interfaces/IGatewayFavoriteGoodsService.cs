/*
 * Gateway favorite goods: group lists by date range, single favorites, setting and deleting, and
 * browsing goods for one favorite. All five methods carry CheckAuth true and require an explicit
 * ApiMethodContext, since none gives it a default.
 */
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Attributes;
using Caldavex.Core.Services.Models;
using Caldavex.PublicApi.SDK;
using System;

namespace Caldavex.Core.Services.Interfaces
{
    public interface IGatewayFavoriteGoodsService
    {
        /// <summary>
        /// From and count are nullable ints with no defaults, so callers must pass null when they
        /// have no value.
        /// </summary>
        [Service(CheckAuth = true)]
        Task<ResultWrapper<ResultModelOfPagedViewModelOfFavoriteGoodsCommonViewModel>> GetGroupFavoriteGoods(
            DateTimeOffset fromDate, 
            DateTimeOffset toDate, 
            int? from, 
            int? count, 
            ApiMethodContext context);

        [Service(CheckAuth = true)]
        Task<ResultWrapper<ResultModelOfFavoriteGoodsCommonViewModel>> GetFavoriteGoods(
            int id,
            ApiMethodContext context);

        /// <summary>
        /// SetFavoriteGoods takes a favorite id, a position, the goods id and a pin string.
        /// </summary>
        [Service(CheckAuth = true)]
        Task<ResultWrapper<ResultModel>> SetFavoriteGoods(
            int id,
            int position,
            int goodsId,
            string pin,
            ApiMethodContext context);

        [Service(CheckAuth = true)]
        Task<ResultWrapper<ResultModel>> DeleteFavoriteGoods(
            int id,
            ApiMethodContext context);

        [Service(CheckAuth = true)]
        Task<ResultWrapper<ResultModelOfPagedViewModelOfGoodsCatalogLeafViewModel>> GetFavoriteGoodsList(
            int id, 
            int? from,
            int? count,
            string name,
            ApiMethodContext context);
    }
}
