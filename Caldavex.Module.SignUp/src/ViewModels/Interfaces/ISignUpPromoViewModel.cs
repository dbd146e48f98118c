using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross.Commands;

namespace Caldavex.Module.SignUp.ViewModels.Interfaces
{
    /// <summary>
    /// Представление ViewModel для сканирования промо-кода
    /// </summary>
    public interface ISignUpPromoViewModel : ISignUpViewModel
    {
        /// <summary>
        /// Введенный промо-код
        /// </summary>
        string PromoCode { get; set; }

        /// <summary>
        /// Признак разрешения для ввода промо-кода
        /// </summary>
        bool AllowEditingPromoCode { get; set; }

        /// <summary>
        /// Команда открытия сканера для ввода промо-кода
        /// </summary>
        IMvxCommand ScanPromoCodeCommand { get; }


    }
}
