using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross.Commands;

namespace Caldavex.Module.SignUp.ViewModels.Interfaces
{
    /// <summary>
    /// Представление ViewModel для установки нового пароля
    /// </summary>
    public interface ISignUpNewPasswordViewModel : IBaseSignUpViewModel, IBaseViewModel<PhoneNavParams>, ICancelViewModel, INewPasswordViewModel
    {
        /// <summary>
        /// Команда кнопки подтверждения
        /// </summary>
        IMvxCommand SubmitCommand { get; }

        /// <summary>
        /// Признак доступности кнопки подтверждения
        /// </summary>
        bool SubmitEnable { get; }
    }
}
