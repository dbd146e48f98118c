using Caldavex.Core.Exceptions;
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Module.Offers.ViewModels.Elements;
using Caldavex.PublicApi.SDK;
using MvvmCross.Commands;
using MvvmCross.ViewModels;

namespace Caldavex.Module.Offers.ViewModels.Goods.Interfaces
{
    /// <summary>
    /// Модель представления завершения активации предложений
    /// </summary>
    public interface IFinishProductsViewModel :  IBaseCollectionViewModel<GoodsCellElement>, IRefreshableViewModel, IGoodsBanner, ICancelViewModel, IMvxViewModel<PersonalOfferModel>
    {
        /// <summary>
        /// Конфигы баннера
        /// </summary>
        Core.Models.ImageModel BannerImage { get; set; }

        /// <summary>
        /// Заголовок баннера
        /// </summary>
        string BannerDetail { get; set; }

        /// <summary>
        /// Команда для вызова выпадающего списка
        /// </summary>
        IMvxCommand ShowDropDownMenuCommand { get; }
    }
}
