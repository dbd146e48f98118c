using System.Collections.Generic;
using System.Threading.Tasks;
using Caldavex.Core.Services.Models;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Providers.Interfaces
{
    /// <summary>
    /// from and count page the results; for example, from 20 with count 10 returns coupons 21 to
    /// 30.
    /// </summary>
    public interface ICouponsProvider
    {
        /// <summary>
        /// Получить список купонов
        /// </summary>
        /// <param name="from">Отступ для выборки.</param>
        /// <param name="count">Ограничение для выборки.</param>
        /// <param name="couponListFilter">Фильтр.</param>
        /// <param name="context">Контекст.</param>
        /// <returns>Список купонов.</returns>
        Task<IList<CouponViewModel>> GetUserCoupons(
            int from,
            int count,
            CouponListFilter couponListFilter,
            ApiMethodContext context);

        /// <summary>
        /// All the user's coupons, unfiltered.
        /// </summary>
        Task<ResultModelOfPagedViewModelOfCouponViewModel> GetCoupons(ApiMethodContext context = default);

        /// <summary>
        /// Loads a single coupon by its id.
        /// </summary>
        Task<ResultModelOfCouponViewModel> GetCouponDetails(int id);

        /// <summary>
        /// Купить купон
        /// SDK /api/coupon/v1/buy [post]
        /// </summary>
        /// <param name="couponBuy">модель покупки купона.</param>
        /// <param name="context">контекст.</param>
        /// <returns>результат покупки купона.</returns>
        Task<ResultModelOfCouponPurchaseViewModel> CouponBuy(CouponBuyModel couponBuy, ApiMethodContext context = default);

        /// <summary>
        /// Вернуть купон
        /// </summary>
        /// <param name="couponRefund">модель возврата купона.</param>
        /// <param name="context">контест.</param>
        Task<ResultModelOfCouponPurchaseViewModel> CouponRefund(CouponRefundModel couponRefund, ApiMethodContext context = default);

        /// <summary>
        /// Cancels the coupon with the given id; the result only reports success or failure.
        /// </summary>
        Task<ResultModel> CouponCancel(int id, ApiMethodContext context = default);

        /// <summary>
        /// The default page is the first 10 emissions, offset 0 with limit 10.
        /// </summary>
        Task<ResultModelOfPagedViewModelOfCouponEmissionViewModel> GetCouponsEmissions(int offset = 0, int limit = 10, ApiMethodContext context = default);

        /// <summary>
        /// Loads a single emission by its id.
        /// </summary>
        Task<ResultModelOfCouponEmissionViewModel> GetCouponEmissions(int id, ApiMethodContext context = default);
    }
}
