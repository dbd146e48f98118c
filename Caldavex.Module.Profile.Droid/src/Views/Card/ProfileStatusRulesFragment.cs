/*
 * Shows the status rules as a read-file fragment, giving its base class the layout to inflate and
 * the content view's id.
 */
using Caldavex.Core.Droid.Views;
using Caldavex.Module.Profile.ViewModels.Card;

namespace Caldavex.Module.Profile.Droid.Views.Card
{
    [Android.Runtime.Register("ProfileStatusRulesFragment")]
    public class ProfileStatusRulesFragment : BaseReadFileFragment<ProfileStatusRulesViewModel>
    {
        protected override int FragmentId => Resource.Layout.profile_status_rules_view;
        protected override int ContentView => Resource.Id.contentView;
    }
}
