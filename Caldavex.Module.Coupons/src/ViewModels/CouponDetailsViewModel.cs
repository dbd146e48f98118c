/*
 * Shows the details of one coupon. Prepare copies the coupon out of the navigation parameters into
 * Coupon, which raises change notification through SetProperty.
 */
using Caldavex.Core.ViewModels.Base;
using Caldavex.Module.Coupons.Navigation;
using Caldavex.Module.Coupons.ViewModels.Interfaces;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Module.Coupons.ViewModels
{
	public class CouponDetailsViewModel : BaseViewModel<CouponNavParams>, ICouponDetailsViewModel
	{
		public override void Prepare(CouponNavParams parameter)
		{
			Coupon = parameter.Coupon;
		}

		private CouponViewModel coupon;
		public CouponViewModel Coupon
		{
			get => coupon;
			set => SetProperty(ref coupon, value);
		}

		/// <summary>
		/// Works only after Prepare has set Coupon, because before that Coupon is null.
		/// </summary>
		public override string Title => Coupon.EmissionTitle;
	}
}
