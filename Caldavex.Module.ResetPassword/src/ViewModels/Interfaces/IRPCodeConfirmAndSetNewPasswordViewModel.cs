/*
 * Contract for a view model that confirms a code and takes a new password. It joins the
 * code-confirmation, navigation-parameter and new-password interfaces and adds SubmitEnable.
 */
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.Navigation.Results;
using Caldavex.Core.ViewModels.Interfaces;

namespace Caldavex.Module.ResetPassword.ViewModels.Interfaces
{
    public interface IRPCodeConfirmAndSetNewPasswordViewModel : IBaseConfirmCodeViewModel, IBaseViewModel<ConfirmCodeNavParams, ConfirmCodeResult>, INewPasswordViewModel
    {
        bool SubmitEnable { get; }
    }
}
