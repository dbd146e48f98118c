using Caldavex.Core.Exceptions;
using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross.Commands;

namespace Caldavex.Module.Offers.ViewModels.Goods.Interfaces
{
    /// <summary>
    /// Следующие действия для моделей представления персональных предложений
    /// </summary>
    public interface IGoodsNextCommand
    {
        /// <summary>
        /// Команда перехода к следующему этапу активации подролонга предложений
        /// </summary>
        IMvxCommand NextCommand { get; }
    }
}
