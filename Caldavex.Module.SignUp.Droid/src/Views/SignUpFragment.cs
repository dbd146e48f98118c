using Android.Runtime;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.SignUp.ViewModels.Interfaces;

namespace Caldavex.Module.SignUp.Droid.Views
{
    /// <summary>
    /// Phone, consent to the offer and the privacy policy, referrer's card; the layout binds them.
    /// </summary>
    [Register("SignUpFragment")]
    public class SignUpFragment : BaseFragment<ISignUpViewModel>
    {
        protected override int FragmentId => Resource.Layout.signup_view;
    }
}
