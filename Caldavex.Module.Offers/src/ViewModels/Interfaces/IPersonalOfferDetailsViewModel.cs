using Caldavex.Core.Exceptions;
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Module.Offers.ViewModels.Elements;
using Caldavex.PublicApi.SDK;
using MvvmCross.Commands;

namespace Caldavex.Module.Offers.ViewModels.Interfaces
{
    /// <summary>
    /// Детализация спец предложений
    /// </summary>
    public interface IPersonalOfferDetailsViewModel : IBasePageCollectionViewModel<PersonalOfferDetailsCellElement>, IRefreshableViewModel
    {
        /// <summary>
        /// Модель померсанального предложения
        /// </summary>
        OfferModel OfferModel { get; }

        /// <summary>
        /// Команда отображения предложения на карте
        /// </summary>
        IMvxCommand ShowOffersOnMapCommand { get; }

        /// <summary>
        /// Команда показа описания предложения
        /// </summary>
        IMvxCommand ShowDescriptionCommand { get; }

        /// <summary>
        /// Может показать предложение на карте
        /// </summary>
        bool CanShowOffersOnMap { get; }
    }
}
