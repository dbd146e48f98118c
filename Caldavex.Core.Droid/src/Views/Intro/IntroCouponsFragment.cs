/*
 * Internal intro page that pairs IntroCouponsViewModel with the intro_coupons_view layout and
 * hides the toolbar.
 */
using Android.App;
using Android.Runtime;
using Caldavex.Core.ViewModels.Screens.Intro;

namespace Caldavex.Core.Droid.Views.Intro
{
    [Register("IntroCouponsFragment")]
    class IntroCouponsFragment : BaseFragment<IntroCouponsViewModel>
    {
        public override bool HideToolbar => true;
        protected override int FragmentId => Resource.Layout.intro_coupons_view;
    }
}
