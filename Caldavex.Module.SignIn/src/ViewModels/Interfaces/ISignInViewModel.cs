using Caldavex.Core.Models;
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Module.SignIn.ViewModels.Elements;
using MvvmCross.Commands;

namespace Caldavex.Module.SignIn.ViewModels.Interfaces
{
    /// <summary>
    /// Bindable surface of the sign-in screen.
    /// </summary>
    public interface ISignInViewModel : IBaseCollectionViewModel<OAuthCellElement>
    {
        /// <summary>
        ///     Признак того, что для аккаунта есть список элементов
        /// </summary>
        bool HasItems { get; }

        /// <summary>
        ///     Отключить вход через соц. сеть принудительно
        /// </summary>
        bool ForceDisableSocialAuth { get; }
        /// <summary>
        /// Must not be empty when submitting; checked before login.
        /// </summary>
        string Password { get; set; }
        IMvxCommand ResetPasswordCommand { get; }
        IMvxCommand SubmitCommand { get; }
        IMvxCommand SignUpCommand { get; }
        /// <summary>
        /// Formatted phone sent as the login, and used as the phone for reset and sign-up.
        /// </summary>
        PhoneInputData InputData { get; }
        /// <summary>
        /// Нажатие на поле для ввода телефона
        /// </summary>
        IMvxCommand ChangePhoneCommand { get; }
        
        /// <summary>
        /// Заполнен ли список выбора логин
        /// </summary>
        bool HasInputDatas { get; }
    }
}
