using Caldavex.Core.Exceptions;
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Module.Offers.ViewModels.Elements;
using Caldavex.PublicApi.SDK;
using MvvmCross.ViewModels;

namespace Caldavex.Module.Offers.ViewModels.Goods.Interfaces
{
    /// <summary>
    /// Модель представления активированного персонального предложения
    /// </summary>
    public interface IChooseProductsViewModel : IBaseCollectionViewModel<GoodsCellElement>, IRefreshableViewModel, IGoodsBanner, IGoodsNextCommand, IMvxViewModel<PersonalOfferModel>
    {
        /// <summary>
        /// Модель данных
        /// </summary>
        PersonalOfferModel PersonalOffer { get; }

        /// <summary>
        /// Максмальная кол-во выбираемых товаров
        /// </summary>
        int MaxSelectedCount { get; set; }

        /// <summary>
        /// Текущее кол-во выбраных товаров
        /// </summary>
        int CurrentSelectedCount { get; set; } 

        /// <summary>
        /// Прогресс заполнения
        /// </summary>
        float ProgressSelected { get; } 
    }
}
