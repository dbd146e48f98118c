/*
 * Lists the user's active coupons in pages and opens the details screen when one is tapped. The
 * paging base calls LoadOnDemandItems with CurrentCount as the offset. Each call asks the provider
 * for the next page, filtered to active coupons, and wraps each result in a CouponCellElement. A
 * tap packs the cell's coupon into CouponNavParams and navigates to MyCouponDetailsViewModel.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Module.Coupons.Navigation;
using Caldavex.Module.Coupons.ViewModels.Elements;
using Caldavex.Module.Coupons.ViewModels.Interfaces;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Module.Coupons.ViewModels
{
    public class MyCouponsViewModel : BasePageCollectionViewModel<CouponCellElement>, IMyCouponsViewModel
    {
        #region Constructor

        public MyCouponsViewModel(ICouponsProvider couponsProvider) => CouponsProvider = couponsProvider;

        #endregion
        #region Properties

        public override string Title => this[$"{nameof(MyCouponsViewModel)}.Title"];
        public override int? TotalCount { get; set; }
        protected override string EmptyItemsTitle => this[$"{nameof(MyCouponsViewModel)}.EmptyDataSet.Title"];

        #endregion
        #region EventMethods

        /// <summary>
        /// Asks for _count items starting at CurrentCount. With 10 cells already loaded, the
        /// request is offset 10, count 5. A null provider result is passed on as null rather than
        /// as an empty list.
        /// </summary>
        protected override async Task<IList<CouponCellElement>> LoadOnDemandItems(CancellationToken ct = default)
        {
            // Only coupons in the Active state are requested.
            var filter = new CouponListFilter
            {
                CouponStates = new List<CouponState> { CouponState.Active }
            };

            var coupons = await CouponsProvider
                .GetUserCoupons(CurrentCount, _count, filter, ct);

            return coupons?.Select(ConvertElement).ToList();
        }

        protected CouponCellElement ConvertElement(CouponViewModel couponModel) => new CouponCellElement(couponModel);

        #endregion
        #region DoItemClick

        /// <summary>
        /// Passes the cell's entity unchanged. IntervalDate is always empty here because the cell's
        /// property is.
        /// </summary>
        protected override Task DoItemClickCommand(CouponCellElement item)
        {
            var navParams = new CouponNavParams
            {
                Coupon = item.Entity,
                IntervalDate = item.IntervalDate
            };

            return NavigationService.Navigate<MyCouponDetailsViewModel, CouponNavParams>(navParams);
        }

        #endregion
        #region Fields

        /// <summary>
        /// Page size for each provider request.
        /// </summary>
        private readonly ushort _count = 5;

        protected ICouponsProvider CouponsProvider { get; }

        #endregion
    }
}
