using Android.Runtime;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.Coupons.ViewModels.Interfaces;

namespace Caldavex.Module.Coupons.Droid.Views
{
    /// <summary>
    /// One of the user's coupons with its code to show at the till.
    /// </summary>
    [Register("MyCouponDetailsFragment")]
    public class MyCouponDetailsFragment : BaseFragment<IMyCouponDetailsViewModel>
    {
        protected override int FragmentId => Resource.Layout.coupon_details_qr_view;
    }
}
