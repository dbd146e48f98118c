using Caldavex.Core.Exceptions;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross.Commands;

namespace Caldavex.Module.Offers.ViewModels.Goods.Interfaces
{
    /// <summary>
    /// Модель представления активированных персональных предложений
    /// </summary>
    public interface IAcceptPersonalOffersViewModel : IBaseViewModel, ICancelViewModel, IGoodsNextCommand
    {
        /// <summary>
        /// Название
        /// </summary>
        string FirstText { get; }

        /// <summary>
        /// Название
        /// </summary>
        string SecondText { get; }

        /// <summary>
        /// Если все продукты выбраны
        /// </summary>
        bool IsAllProductsSelected { get; }
    }
}
