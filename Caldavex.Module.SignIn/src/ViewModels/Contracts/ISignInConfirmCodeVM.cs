using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross.Commands;

namespace Caldavex.Module.SignIn.ViewModels.Contracts
{
    /// <summary>
    /// Two-factor code screen of the sign-in (the code input and the back button bind to it).
    /// </summary>
    public interface ISignInConfirmCodeVM : IBaseConfirmCodeViewModel
    {
        IMvxCommand BackCommand { get; }
    }
}
