using Android.Runtime;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.SignUp.ViewModels.Interfaces;

namespace Caldavex.Module.SignUp.Droid.Views
{
    /// <summary>
    /// New password and its confirmation, with the server's password rules ticked as the user types.
    /// </summary>
    [Register("SignUpNewPasswordFragment")]
    public class SignUpNewPasswordFragment : BaseFragment<ISignUpNewPasswordViewModel>
    {
        protected override int FragmentId => Resource.Layout.signup_new_password_view;
    }
}
