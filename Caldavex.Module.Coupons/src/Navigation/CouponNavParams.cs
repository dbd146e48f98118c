/*
 * Carries the tapped coupon and its interval text from the list screen to the details screen.
 */
using Caldavex.PublicApi.SDK;

namespace Caldavex.Module.Coupons.Navigation
{
    public class CouponNavParams
    {
        public CouponViewModel Coupon { get; set; }
        public string IntervalDate { get; set; }
    }
}
