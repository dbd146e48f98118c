/*
 * Contract for the coupon details screen. It takes CouponNavParams on navigation and also
 * satisfies IBarQRCodeViewModel.
 */
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Module.Coupons.Navigation;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Module.Coupons.ViewModels.Interfaces
{
    public interface IMyCouponDetailsViewModel : IBaseViewModel<CouponNavParams>, IBarQRCodeViewModel
    {
        CouponViewModel Coupon { get; set; }
        string IntervalDate { get; set; }
    }
}
