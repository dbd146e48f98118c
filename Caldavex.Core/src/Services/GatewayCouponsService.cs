/*
 * Wraps the API client's coupon and coupon-emission calls, each passed to SendApiMethod with an
 * optional context and its method name. GetCouponByCache keeps no stored copy of its own. It calls
 * GetUserCoupons with the default arguments and searches the result by id. The list, emission and
 * purchase calls page or filter only through the arguments given, and a null filter sends null for
 * every filter field.
 */
using System.Linq;
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Decorators;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Services
{
    public class GatewayCouponsService : BaseService, IGatewayCouponsService
    {
        public GatewayCouponsService(IAppSettings appSettings, IServiceDecorator serviceDecorator)
            : base(appSettings, serviceDecorator) { }

        /// <summary>
        /// GetUserCoupons runs with from 0, count int.MaxValue, no filter and a null context. The
        /// result is null if the result model, its data or a matching id is missing. The id here is
        /// long, while GetCouponDetails takes an int.
        /// </summary>
        public async Task<CouponViewModel> GetCouponByCache(long id)
        {
            var result = await GetUserCoupons();
            return result.ResultModel?.Data?.FirstOrDefault(x => x.Id == id);
        }

        public Task<ResultWrapper<ResultModelOfCouponViewModel>> GetCouponDetails(int id, ApiMethodContext context = null)
        {
            return SendApiMethod(
                () => AppSettings.Client.Coupons_GetInfoAsync(id),
                context,
                nameof(GetCouponDetails));
        }

        /// <summary>
        /// With the defaults, the request asks for every coupon starting at position 0. The ?.
        /// operators turn a null filter into five null arguments.
        /// </summary>
        public Task<ResultWrapper<ResultModelOfPagedViewModelOfCouponViewModel>> GetUserCoupons(
            int from = 0,
            int count = int.MaxValue,
            CouponListFilter couponListFilter = null,
            ApiMethodContext context = null)
        {
            return SendApiMethod(
                () => AppSettings.Client.Coupons_GetCouponsAsync(from, count, couponListFilter?.EmissionIds,
                    couponListFilter?.CouponStates,
                    couponListFilter?.ChangedStateDateFrom, couponListFilter?.ChangedStateDateTo,
                    couponListFilter?.CouponNumber),
                context,
                nameof(GetUserCoupons));
        }

        /// <summary>
        /// Buying and refunding return the same purchase view model type.
        /// </summary>
        public Task<ResultWrapper<ResultModelOfCouponPurchaseViewModel>> CouponBuy(CouponBuyModel couponBuy, ApiMethodContext context = null)
        {
            return SendApiMethod(
                () => AppSettings.Client.Coupons_BuyAsync(couponBuy),
                context,
                nameof(CouponBuy));
        }

        public Task<ResultWrapper<ResultModelOfCouponPurchaseViewModel>> CouponRefund(CouponRefundModel couponRefund, ApiMethodContext context = null)
        {
            return SendApiMethod(
                () => AppSettings.Client.Coupons_RefundAsync(couponRefund),
                context,
                nameof(CouponRefund));
        }

        /// <summary>
        /// Only the coupon id is sent for a cancel.
        /// </summary>
        public Task<ResultWrapper<ResultModel>> CouponCancel(int id, ApiMethodContext context = null)
        {
            return SendApiMethod(
                () => AppSettings.Client.Coupons_CancelAsync(id),
                context,
                nameof(CouponCancel));
        }

        /// <summary>
        /// Paging here uses offset and limit; with the defaults it returns the first 10 emissions.
        /// </summary>
        public Task<ResultWrapper<ResultModelOfPagedViewModelOfCouponEmissionViewModel>> GetCouponsEmissions(
            int offset = 0,
            int limit = 10,
            ApiMethodContext context = null)
        {
            return SendApiMethod(
                () => AppSettings.Client.CouponEmission_GetCouponsEmissionsAsync(offset, limit),
                context,
                nameof(GetCouponsEmissions));
        }

        /// <summary>
        /// This gets a single emission by id, unlike the paged list above.
        /// </summary>
        public Task<ResultWrapper<ResultModelOfCouponEmissionViewModel>> GetCouponEmissions(int id, ApiMethodContext context = null)
        {
            return SendApiMethod(
                () => AppSettings.Client.CouponEmission_GetCouponEmissionsAsync(id),
                context,
                nameof(GetCouponEmissions));
        }
    }
}
