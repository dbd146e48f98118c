/*
 * Passes favorite-goods requests straight to the gateway service. Only GetGroupFavoriteGoods
 * unwraps the response to its Data list; the other methods return the service's ResultWrapper
 * untouched, so the caller checks the result state itself.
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
    public class FavoriteGoodsProvider : IFavoriteGoodsProvider
    {
        private readonly IUserInformService _userService;

        private IGatewayFavoriteGoodsService FavoriteGoodsService { get; }

        public FavoriteGoodsProvider(
            IGatewayFavoriteGoodsService favoriteGoodsService,
            IUserInformService userService)
        {
            _userService = userService;
            FavoriteGoodsService = favoriteGoodsService;
        }

        /// <summary>
        /// The date range and the from/count window go to the service unchanged.
        /// </summary>
        public async Task<IList<FavoriteGoodsCommonViewModel>> GetGroupFavoriteGoods(DateTimeOffset fromDate, DateTimeOffset toDate, int from, int count, CancellationToken ct)
        {
            var result =
                await FavoriteGoodsService.GetGroupFavoriteGoods(fromDate, toDate,
                    from, count, ct);
            // Only ResultModel is null-checked here: a missing model gives null rather than an
            // empty list.
            return result.ResultModel?.Data;
        }

        public async Task<ResultWrapper<ResultModelOfFavoriteGoodsCommonViewModel>> GetFavoriteGoods(int id, CancellationToken ct)
        {
            var result =
                await FavoriteGoodsService.GetFavoriteGoods(id, ct);

            return result;
        }

        /// <summary>
        /// No check is made here on position, goodsId or pin; they go to the service as given.
        /// </summary>
        public async Task<ResultWrapper<ResultModel>> SetFavoriteGoods(int id, int position, int goodsId, string pin, CancellationToken ct)
        {
            var result = await FavoriteGoodsService.SetFavoriteGoods(id, position,
                goodsId, pin, ct);
            return result;
        }

        public async Task<ResultWrapper<ResultModel>> DeleteFavoriteGoods(int id, CancellationToken ct)
        {
            var result = await FavoriteGoodsService.DeleteFavoriteGoods(id, ct);
            return result;
        }

        /// <summary>
        /// from, count and name may be null and are passed on as they are, so paging and name
        /// filtering depend entirely on what the caller supplies.
        /// </summary>
        public async Task<ResultWrapper<ResultModelOfPagedViewModelOfGoodsCatalogLeafViewModel>> GetFavoriteGoodsList(int id, int? from, int? count, string name, CancellationToken ct)
        {
            var result = await FavoriteGoodsService.GetFavoriteGoodsList(id, from, count, name, ct);
            return result;
        }
    }
}
