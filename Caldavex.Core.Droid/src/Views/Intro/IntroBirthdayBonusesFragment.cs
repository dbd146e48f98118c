/*
 * Intro page that pairs IntroBirthdayBonusesViewModel with the intro_birthday_bonuses_view layout,
 * hides the toolbar and is registered under a fixed Java name.
 */
using Android.App;
using Android.Runtime;
using Caldavex.Core.ViewModels.Screens.Intro;

namespace Caldavex.Core.Droid.Views.Intro
{
    [Register("IntroBirthdayBonusesFragment")]
    public class IntroBirthdayBonusesFragment : BaseFragment<IntroBirthdayBonusesViewModel>
    {
        public override bool HideToolbar => true;
        protected override int FragmentId => Resource.Layout.intro_birthday_bonuses_view;
    }
}
