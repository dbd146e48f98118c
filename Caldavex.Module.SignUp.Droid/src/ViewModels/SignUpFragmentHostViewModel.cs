using Caldavex.Core.Droid.ViewModels;

namespace Caldavex.Module.SignUp.Droid.ViewModels
{
    /// <summary>
    /// Host of the sign-up fragments; it adds nothing to the base host.
    /// </summary>
    public class SignUpFragmentHostViewModel : FragmentHostViewModel
    {
    }
}
