/*
 * Gateway coupon operations: listing, cached and remote details, buying, refunding, cancelling,
 * and reading emissions. Only the first three methods carry CheckAuth true; the rest have no
 * Service attribute.
 */
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Attributes;
using Caldavex.Core.Services.Models;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Services.Interfaces
{
    public interface IGatewayCouponsService
    {
        /// <summary>
        /// From defaults to 0 and count to int.MaxValue, and a null CouponListFilter is also the
        /// default.
        /// </summary>
        [Service(CheckAuth = true)]
        Task<ResultWrapper<ResultModelOfPagedViewModelOfCouponViewModel>> GetUserCoupons(
            int from = 0, 
            int count = int.MaxValue,
            CouponListFilter couponListFilter = null, 
            ApiMethodContext context = null);

        /// <summary>
        /// This method takes a long id and returns a bare CouponViewModel, while GetCouponDetails
        /// takes an int id and returns a ResultWrapper.
        /// </summary>
        [Service(CheckAuth = true)]
        Task<CouponViewModel> GetCouponByCache(long id);

        [Service(CheckAuth = true)]
        Task<ResultWrapper<ResultModelOfCouponViewModel>> GetCouponDetails(int id,
            ApiMethodContext context = null);

        Task<ResultWrapper<ResultModelOfCouponPurchaseViewModel>> CouponBuy(
            CouponBuyModel couponBuy,
            ApiMethodContext context = null);

        Task<ResultWrapper<ResultModelOfCouponPurchaseViewModel>> CouponRefund(
            CouponRefundModel couponRefund,
            ApiMethodContext context = null);

        Task<ResultWrapper<ResultModel>> CouponCancel(
            int id,
            ApiMethodContext context = null);

        /// <summary>
        /// Emission paging uses offset and limit, with limit defaulting to 10, unlike the from and
        /// count pair above.
        /// </summary>
        Task<ResultWrapper<ResultModelOfPagedViewModelOfCouponEmissionViewModel>> GetCouponsEmissions(
            int offset = 0,
            int limit = 10, 
            ApiMethodContext context = null);

        Task<ResultWrapper<ResultModelOfCouponEmissionViewModel>> GetCouponEmissions(
            int id,
            ApiMethodContext context = null);
    }
}
