using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross.Commands;

namespace Caldavex.Module.SignUp.ViewModels.Interfaces
{
    /// <summary>
    /// Представление ViewModel для сканирования акционной карты
    /// </summary>
    public interface ISignUpPromoCardViewModel : ISignUpPromoViewModel
    {
        /// <summary>
        /// Введенный номер карты
        /// </summary>
        string CardNumber { get; set; }

        /// <summary>
        /// Признак разрешения для ввода номера карты
        /// </summary>
        bool AllowEditingCardNumber { get; set; }

        /// <summary>
        /// Команда открытия подсказки для поля ввода промо-карты
        /// </summary>
        IMvxCommand AssignCardHelpCommand { get; }
    }
}
