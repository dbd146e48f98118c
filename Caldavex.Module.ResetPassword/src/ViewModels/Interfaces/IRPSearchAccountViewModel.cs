using Caldavex.Core.ViewModels.Interfaces;

namespace Caldavex.Module.ResetPassword.ViewModels.Interfaces
{
    /// <summary>
    /// Представление моделей 
    /// попапа для ввода логина / телефона
    /// </summary>
    public interface IRPSearchAccountViewModel :
        IBaseViewModel 
    {
        /// <summary>
        /// Login or phone number that is sent to start the password reset.
        /// </summary>
        string SearchText { get; set; }

        /// <summary>
        /// Starts the reset and then opens code entry.
        /// </summary>
        MvvmCross.Commands.IMvxCommand SearchCommand { get; }
    }
}
