using Caldavex.Core.ViewModels.Interfaces;
using MvvmCross.Commands;

namespace Caldavex.Module.Offers.ViewModels.Goods.Interfaces
{
    /// <summary>
    /// Банер для моделей представления персональных предложений
    /// </summary>
    public interface IGoodsBanner
    {
        /// <summary>
        /// Заголовок
        /// </summary>
        string BannerTitle { get; }
    }
}
