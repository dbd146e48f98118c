/*
 * Lists coupons as clickable cells and opens a details screen for the one clicked.
 * LoadOnDemandItems gets the coupons from the coupons provider and wraps each one in a
 * CouponCellElement. A click puts that cell's Entity into CouponNavParams and navigates to
 * CouponDetailsViewModel, whose Prepare receives it.
 */
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Module.Coupons.Navigation;
using Caldavex.Module.Coupons.ViewModels.Elements;
using Caldavex.Module.Coupons.ViewModels.Interfaces;
using Caldavex.PublicApi.SDK;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Caldavex.Module.Coupons.ViewModels
{
	public class CouponsViewModel : BaseCollectionViewModel<CouponCellElement>, ICouponsViewModel
	{
		public CouponsViewModel(ICouponsProvider couponsProvider)
		{
			CouponsProvider = couponsProvider;
		}


		/// <summary>
		/// Both titles are looked up by key through the base class indexer.
		/// </summary>
		public override string Title => this["CouponsViewModel.Title"];

		protected override string EmptyItemsTitle => this["CouponsViewModel.EmptyDataSet.Title"];

		protected ICouponsProvider CouponsProvider { get; }


		protected override async Task<IList<CouponCellElement>> LoadOnDemandItems(CancellationToken ct = default)
		{
			var result = await CouponsProvider.GetCoupons();

			// If the provider returns null, the method returns null rather than an empty list.
			var itemSource = result?.Data.Select(ConvertElement).ToList();

			return itemSource;
		}

		protected CouponCellElement ConvertElement(CouponViewModel couponModel)
		{
			return new CouponCellElement(couponModel);
		}

        protected override Task DoItemClickCommand(CouponCellElement item)
        {
            var couponNavParams = new CouponNavParams() { Coupon = item.Entity };
            return NavigationService.Navigate<CouponDetailsViewModel, CouponNavParams>(couponNavParams);
        }

    }
}
