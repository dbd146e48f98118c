using Caldavex.Core.Exceptions;
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.Module.Offers.ViewModels.Context;
using Caldavex.Module.Offers.ViewModels.Elements;
using Caldavex.PublicApi.SDK;
using MvvmCross.Commands;
using System.Collections.Generic;

namespace Caldavex.Module.Offers.ViewModels.Interfaces
{
    /// <summary>
    /// Details screen for one offer, with its rows, reward, instructions and participating stores.
    /// </summary>
    public interface IOfferDetailsViewModel : IBaseCollectionViewModel<OfferDetailsCellElement>, IRefreshableViewModel
    {
        /// <summary>
        /// Модель предоставления предложения
        /// </summary>
        IOfferCellElement Model { get; }

        /// <summary>
        /// Бонус получаемый по предложению
        /// </summary>
        OfferRewardCellElement Reward { get; }

        /// <summary>
        /// Строка описывающая сколько магазинов участвует в предложении
        /// </summary>
        [System.Obsolete("В дальнейшем переход на короткую информацию MerchantsCountString", false)]
        string OfferMerchantsCountString { get; }

        /// <summary>
        /// The short store-count text. The Obsolete note on OfferMerchantsCountString points to
        /// this property as its replacement.
        /// </summary>
        string MerchantsCountString { get; }

        /// <summary>
        /// Наличие инструкций
        /// </summary>
        bool HasInstructions { get; }

        /// <summary>
        /// Инструкции
        /// </summary>
        IList<OfferInstructionContext> Instructions { get; }

        /// <summary>
        /// Команда отображения предложений на карте
        /// </summary>
        IMvxCommand ShowOffersOnMapCommand { get; }

        /// <summary>
        /// Возможность отображения предложений на карте
        /// </summary>
        bool CanShowOffersOnMap { get; }

        /// <summary>
        /// Whether the offer has detail content to show.
        /// </summary>
        bool HasDetails { get; }

        /// <summary>
        /// Asks the screen to load participating stores; the results go into Merchants.
        /// </summary>
        void TryLoadMerchants();

        /// <summary>
        /// Participating stores.
        /// </summary>
        IList<MerchantInfoModel> Merchants { get; }

        /// <summary>
        /// Whether the description is expanded.
        /// </summary>
        bool IsUnrolled { get; set; }

        /// <summary>
        /// Settable, so the screen can replace the description text.
        /// </summary>
        string Description { get; set; }
    }
}
