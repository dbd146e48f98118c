using Caldavex.Core.Models;
using Caldavex.Core.Navigation.NavParams;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross.Commands;

namespace Caldavex.Module.SignUp.ViewModels.Interfaces
{
    /// <summary>
    /// Представление ViewModel для сканирования и ввода данных карты
    /// </summary>
    public interface ISignUpAttachCardViewModel : IBaseSignUpViewModel, IBaseViewModel<PhoneNavParams>, ICancelViewModel
    {
        /// <summary>
        /// Card number entered by hand or filled in by the scan command.
        /// </summary>
        CardInputData InputData { get; }

        /// <summary>
        /// Команда сканирования карты
        /// </summary>
        IMvxCommand ScanCardCommand { get; }

        /// <summary>
        /// Команда(Фильтрация) для кнопки AttachCard
        /// </summary>
        IMvxCommand SubmitCommand { get; }

        /// <summary>
        /// Команда для кнопки AttachVirtualCard
        /// </summary>

        IMvxCommand AttachVirtualCardCommand { get; }

        /// <summary>
        /// Признак разрешения эмиссии виртуальной карты
        /// </summary>
        bool IsVirtualCardEmissionAllowed { get; }
    }
}
