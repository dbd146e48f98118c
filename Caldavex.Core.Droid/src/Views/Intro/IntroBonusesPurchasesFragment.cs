/*
 * Intro page that pairs IntroBonusesPurchasesViewModel with the intro_bonuses_purchases_view
 * layout and keeps the base toolbar setting.
 */
using Android.App;
using Android.Runtime;
using Caldavex.Core.ViewModels.Screens.Intro;

namespace Caldavex.Core.Droid.Views.Intro
{
    [Register("IntroBonusesPurchasesFragment")]
    public class IntroBonusesPurchasesFragment : BaseFragment<IntroBonusesPurchasesViewModel>
    {
        protected override int FragmentId => Resource.Layout.intro_bonuses_purchases_view;
    }
}
