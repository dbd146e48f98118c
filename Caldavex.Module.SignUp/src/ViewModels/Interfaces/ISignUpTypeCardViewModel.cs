/*
 * Contract for a cancellable sign-up screen that takes PhoneNavParams and has separate commands
 * for physical-card and virtual-card sign-up.
 */
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross.Commands;

namespace Caldavex.Module.SignUp.ViewModels.Interfaces
{
    public interface ISignUpTypeCardViewModel : IBaseSignUpViewModel, IBaseViewModel<PhoneNavParams>, ICancelViewModel
    {
        IMvxCommand SignUpPhysicalCommand { get; }

        IMvxCommand SignUpVirtualCommand { get; }
    }
}
