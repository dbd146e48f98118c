using Android.Runtime;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.SignUp.ViewModels.Interfaces;

namespace Caldavex.Module.SignUp.Droid.Views
{
    /// <summary>
    /// A card's number typed or scanned, or a virtual card where the server allows one.
    /// </summary>
    [Register("SignUpAssignCardFragment")]
    public class SignUpAssignCardFragment : BaseFragment<ISignUpAttachCardViewModel>
    {
        protected override int FragmentId => Resource.Layout.signup_assign_card_view;
    }
}
