/*
 * Android fragment for coupon details, bound to ICouponDetailsViewModel; it only supplies its
 * layout to BaseFragment.
 */
using System;
using Android.Runtime;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.Coupons.ViewModels.Interfaces;

namespace Caldavex.Module.Coupons.Droid.Views
{
    [Register("CouponDetailsFragment")]
    public class CouponDetailsFragment : BaseFragment<ICouponDetailsViewModel>
    {
        /// <summary>
        /// The Xamarin.Android runtime calls this to wrap an existing Java instance.
        /// </summary>
        protected CouponDetailsFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference,
            transfer)
        {
        }

        public CouponDetailsFragment()
        {
        }

        protected override int FragmentId => Resource.Layout.coupon_details_qr_view;

    }
}
