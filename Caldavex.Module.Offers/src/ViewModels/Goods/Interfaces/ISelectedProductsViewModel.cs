using Caldavex.Core.Exceptions;
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Module.Offers.Navigation;
using Caldavex.Module.Offers.ViewModels.Elements;
using Caldavex.PublicApi.SDK;
using System.Collections.Generic;

namespace Caldavex.Module.Offers.ViewModels.Goods.Interfaces
{
    /// <summary>
    /// Модель представления уже выбранных продуктов
    /// </summary>
    public interface ISelectedProductsViewModel : IBaseViewModel<GoodsNavParams>, IGoodsBanner, IGoodsNextCommand
    {
        /// <summary>
        /// Модель данных
        /// </summary>
        PersonalOfferModel PersonalOffer { get; set; }

        /// <summary>
        /// Продукты 
        /// </summary>
        IList<GoodsCellElement> Items { get; set; }
    }
}
