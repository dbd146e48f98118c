/*
 * Describes a provider for the personal goods selection screen: listing personal offers, choosing
 * an optimal one, reading detail items, and saving the chosen goods against an offer.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Providers.Interfaces
{
    /// <summary>
    /// Провайдер экрана выбора товаров для получения вознаграждений
    /// </summary>
    public interface IPersonalGoodsProvider
    {
        /// <summary>
        /// The defaults of 0 and int.MaxValue mean that a call without range arguments asks for the
        /// whole list.
        /// </summary>
        Task<IList<PersonalOfferModel>> GetPersonalOffers(int from = 0, int count = int.MaxValue, CancellationToken ct = default);

        Task<PersonalOfferModel> GetOptimalPersonalOffer();

        Task<bool> GoodsIsSelected();

        Task<IList<PersonalGoodsDetailItem>> GetGoodDetailItems(int? offerId = null);

        Task<ResultWrapper<ResultModel>> SaveSelectedGoods(PersonalOfferModel personalOffer,
            IList<PersonalGoodsDetailItem> goods);

        Task<IList<PersonalGoodsDetailItem>> GetSavedPersonalGoods();
    }
}
