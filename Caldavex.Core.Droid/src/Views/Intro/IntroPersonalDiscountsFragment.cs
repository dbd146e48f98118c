/*
 * Intro page that pairs IntroPersonalDiscountsViewModel with the intro_personal_discounts_view
 * layout and hides the toolbar.
 */
using Android.App;
using Android.Runtime;
using Caldavex.Core.ViewModels.Screens.Intro;

namespace Caldavex.Core.Droid.Views.Intro
{
    [Register("IntroPersonalDiscountsFragment")]
    public class IntroPersonalDiscountsFragment : BaseFragment<IntroPersonalDiscountsViewModel>
    {
        public override bool HideToolbar => true;
        protected override int FragmentId => Resource.Layout.intro_personal_discounts_view;
    }
}
