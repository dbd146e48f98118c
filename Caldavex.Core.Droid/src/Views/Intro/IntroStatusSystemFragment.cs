/*
 * Intro page that pairs IntroStatusSystemViewModel with the intro_status_system_view layout and
 * hides the toolbar.
 */
using Android.App;
using Android.Runtime;
using Caldavex.Core.ViewModels.Screens.Intro;

namespace Caldavex.Core.Droid.Views.Intro
{
    [Register("IntroStatusSystemFragment")]
    public class IntroStatusSystemFragment : BaseFragment<IntroStatusSystemViewModel>
    {
        public override bool HideToolbar => true;
        protected override int FragmentId => Resource.Layout.intro_status_system_view;
    }
}
