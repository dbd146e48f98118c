using Caldavex.Core.ViewModels.Interfaces;

namespace Caldavex.Module.SignUp.ViewModels.Interfaces
{
    // Privacy policy text shown from the sign-up screen.
    public interface ISignUpPrivacyViewModel : IBaseReadFileViewModel
    {
    }
}
