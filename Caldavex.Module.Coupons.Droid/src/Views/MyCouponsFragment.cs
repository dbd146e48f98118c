using Android.Runtime;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.Coupons.ViewModels.Interfaces;

namespace Caldavex.Module.Coupons.Droid.Views
{
    /// <summary>
    /// The user's coupons; a tap opens one.
    /// </summary>
    [Register("MyCouponsFragment")]
    public class MyCouponsFragment : BaseFragment<IMyCouponsViewModel>
    {
        protected override int FragmentId => Resource.Layout.my_coupons_view;
    }
}
