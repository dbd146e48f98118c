/*
 * Thin async facade over the gateway coupons service: each method forwards its arguments and
 * unwraps the returned wrapper, either to the Data list or to the ResultModel so callers can read
 * its result state. The null-conditional unwrap yields null when the service returns no wrapper.
 */
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.PublicApi.SDK;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Caldavex.Core.Providers
{
    public class CouponsProvider : ICouponsProvider
    {
        public CouponsProvider(IGatewayCouponsService couponsService)
        {
            CouponsService = couponsService;
        }

        protected IGatewayCouponsService CouponsService { get; }

        /// <summary>
        /// Defaults of 0 and int.MaxValue request every coupon from the first one; a null filter
        /// and context are passed on unchanged.
        /// </summary>
        public async Task<IList<CouponViewModel>> GetUserCoupons(int from = 0, int count = int.MaxValue, CouponListFilter couponListFilter = null, ApiMethodContext context = null)
        {
            var coupons = await CouponsService.GetUserCoupons(from, count, couponListFilter, context);

            return coupons?.ResultModel.Data;
        }

        public async Task<ResultModelOfPagedViewModelOfCouponViewModel> GetCoupons(ApiMethodContext context = null)
        {
            // Calls the same service method as GetUserCoupons, but with the service's own
            // defaults, and returns the whole result model rather than just Data.
            var coupons = await CouponsService.GetUserCoupons(context: context);

            return coupons?.ResultModel;
        }

        public async Task<ResultModelOfCouponViewModel> GetCouponDetails(int id)
        {
            // The service is called with a null context here, unlike the other methods, which let
            // the caller supply one.
            var coupon = await CouponsService.GetCouponDetails(id, null);

            return coupon?.ResultModel;
        }

        public async Task<ResultModelOfCouponPurchaseViewModel> CouponBuy(CouponBuyModel couponBuy, ApiMethodContext context = null)
        {
            var couponPurchaseViewModel =
                await CouponsService.CouponBuy(couponBuy, context);

            return couponPurchaseViewModel?.ResultModel;
        }

        public async Task<ResultModelOfCouponPurchaseViewModel> CouponRefund(CouponRefundModel couponRefund, ApiMethodContext context = null)
        {
            var couponPurchaseViewModel =
                await CouponsService.CouponRefund(couponRefund, context);

            return couponPurchaseViewModel?.ResultModel;
        }

        public async Task<ResultModel> CouponCancel(int id, ApiMethodContext context = null)
        {
            var resultModel = await CouponsService.CouponCancel(id, context);

            return resultModel?.ResultModel;
        }

        /// <summary>
        /// Paged by offset and limit, ten items by default, unlike GetUserCoupons, which uses from
        /// and count.
        /// </summary>
        public async Task<ResultModelOfPagedViewModelOfCouponEmissionViewModel> GetCouponsEmissions(int offset = 0,
            int limit = 10, ApiMethodContext context = null)
        {
            var result = await CouponsService.GetCouponsEmissions(offset, limit, context);

            return result?.ResultModel;
        }

        public async Task<ResultModelOfCouponEmissionViewModel> GetCouponEmissions(int id, ApiMethodContext context = null)
        {
            var result = await CouponsService.GetCouponEmissions(id, context);

            return result?.ResultModel;
        }
    }
}
