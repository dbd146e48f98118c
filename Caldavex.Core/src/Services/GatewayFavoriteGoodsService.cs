using System;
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
    /// Thin wrapper over the loyalty API favourite-goods endpoints; every call goes through
    /// SendApiMethod so the shared context and decorator apply.
    /// </summary>
    public class GatewayFavoriteGoodsService : BaseService, IGatewayFavoriteGoodsService
    {
        public GatewayFavoriteGoodsService(IAppSettings appSettings, IServiceDecorator serviceDecorator) : base(appSettings, serviceDecorator)
        {
        }

        /// <summary>
        /// Nullable from and count are passed to the API unchanged, so the server decides the
        /// paging when they are omitted.
        /// </summary>
        public Task<ResultWrapper<ResultModelOfPagedViewModelOfFavoriteGoodsCommonViewModel>> GetGroupFavoriteGoods(DateTimeOffset fromDate,
            DateTimeOffset toDate, int? from, int? count, ApiMethodContext context)
        {
            // The client call sits inside a lambda, so nothing is sent until SendApiMethod invokes
            // it.
            return SendApiMethod(() => AppSettings.Client.FavoriteGoods_GetFavoriteGoodsListAsync(fromDate, toDate, from, count), context);
        }

        /// <summary>
        /// Arguments reach the API in the order id, position, goodsId, pin; swapping the two ints
        /// compiles silently.
        /// </summary>
        public Task<ResultWrapper<ResultModel>> SetFavoriteGoods(int id, int position, int goodsId, string pin, ApiMethodContext context)
        {
            return SendApiMethod(() => AppSettings.Client.FavoriteGoods_SetFavoriteGoodsAsync(id, position, goodsId, pin), context);
        }

        public Task<ResultWrapper<ResultModel>> DeleteFavoriteGoods(int id, ApiMethodContext context)
        {
            return SendApiMethod(() => AppSettings.Client.FavoriteGoods_DeleteFavoriteGoodsAsync(id), context);
        }

        public Task<ResultWrapper<ResultModelOfFavoriteGoodsCommonViewModel>> GetFavoriteGoods(int id, ApiMethodContext context)
        {
            return SendApiMethod(() => AppSettings.Client.FavoriteGoods_GetFavoriteGoodsAsync(id), context);
        }

        /// <summary>
        /// The name argument is passed to the API as given, including null.
        /// </summary>
        public Task<ResultWrapper<ResultModelOfPagedViewModelOfGoodsCatalogLeafViewModel>> GetFavoriteGoodsList
            (int id, int? from, int? count, string name, ApiMethodContext context)
        {
            return SendApiMethod(() => AppSettings.Client.FavoriteGoods_GetGoodsAsync(id, from, count, name), context);
        }
    }
}
