using Android.Runtime;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.SignUp.ViewModels.Interfaces;

namespace Caldavex.Module.SignUp.Droid.Views
{
    /// <summary>
    /// The code sent to the phone; the layout binds it (the last digit submits it) and the resend button.
    /// </summary>
    [Register("SignUpConfirmCodeFragment")]
    public class SignUpConfirmCodeFragment : BaseFragment<ISignUpConfirmCodeViewModel>
    {
        protected override int FragmentId => Resource.Layout.signup_confirm_code_view;
    }
}
