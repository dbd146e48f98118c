using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.Navigation.Results;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace Caldavex.Module.SignUp.ViewModels.Interfaces
{
    /// <summary>
    /// Представление ViewModel подтверждения кода
    /// </summary>
    public interface ISignUpConfirmCodeViewModel : IBaseConfirmCodeViewModel, IBaseViewModel<ConfirmCodeNavParams, ConfirmCodeResult>, ICancelViewModel
    {

        /// <summary>
        /// Заголовок кнопки повторного подтверждения кода
        /// </summary>
        string RepeatConfirmCodeButtonTitle { get; }

        /// <summary>
        /// Признак того, что кнопка повторного подтверждения кода доступна
        /// </summary>
        bool RepeatConfirmCodeButtonAvailable { get; }


    }
}
