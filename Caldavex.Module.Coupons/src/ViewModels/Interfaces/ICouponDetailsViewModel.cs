/*
 * Contract for the coupon details screen: it is prepared with CouponNavParams and exposes its
 * coupon.
 */
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Module.Coupons.Navigation;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Module.Coupons.ViewModels.Interfaces
{
	public interface ICouponDetailsViewModel :
		IBaseViewModel<CouponNavParams>
	{
		CouponViewModel Coupon { get; set; }
	}
}
