namespace Caldavex.Module.SignUp.ViewModels.Interfaces
{
    // Marks the screens of the sign-up flow (see ISignUpProvider.IsSignUpViewModel).
    public interface IBaseSignUpViewModel
    {
    }
}
