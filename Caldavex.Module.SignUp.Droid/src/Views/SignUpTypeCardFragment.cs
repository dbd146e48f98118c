using Android.Runtime;
using Caldavex.Core.Droid.Views;
using Caldavex.Module.SignUp.ViewModels.Interfaces;

namespace Caldavex.Module.SignUp.Droid.Views
{
    /// <summary>
    /// Choice of a virtual or a physical card; the layout binds the commands.
    /// </summary>
    [Register("SignUpTypeCardFragment")]
    public class SignUpTypeCardFragment : BaseFragment<ISignUpTypeCardViewModel>
    {
        protected override int FragmentId => Resource.Layout.signup_type_card_view;
    }
}
