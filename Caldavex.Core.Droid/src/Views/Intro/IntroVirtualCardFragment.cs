/*
 * Intro page that pairs IntroVirtualCardViewModel with the intro_virtual_card_view layout and
 * hides the toolbar.
 */
using Android.App;
using Android.Runtime;
using Caldavex.Core.ViewModels.Screens.Intro;

namespace Caldavex.Core.Droid.Views.Intro
{
    [Register("IntroVirtualCardFragment")]
    public class IntroVirtualCardFragment : BaseFragment<IntroVirtualCardViewModel>
    {
        public override bool HideToolbar => true;
        protected override int FragmentId => Resource.Layout.intro_virtual_card_view;
    }
}
