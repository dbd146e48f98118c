/*
 * Intro page that pairs IntroLocalizationViewModel with the intro_localization_view layout and
 * keeps the base toolbar setting.
 */
using Android.App;
using Android.Runtime;
using Caldavex.Core.ViewModels.Screens.Intro;

namespace Caldavex.Core.Droid.Views.Intro
{
    [Register("IntroLocalizationFragment")]
    public class IntroLocalizationFragment : BaseFragment<IntroLocalizationViewModel>
    {
        protected override int FragmentId => Resource.Layout.intro_localization_view;
    }
}
