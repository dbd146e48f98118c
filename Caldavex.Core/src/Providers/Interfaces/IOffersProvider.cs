using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Caldavex.Core.Services.Models;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Providers.Interfaces
{
    /// <summary>
    /// Представляет контракт к сервису выдачи офферов.
    /// </summary>
    public interface IOffersProvider : ISmartPagedGatewayProvider<OfferModel, OfferFilter>
    {
        ///<summary>
        /// Getting personal offer goods.
        ///</summary>
        ///<returns>Offer goods.</returns>
        Task<IList<PersonalOfferModel>> GetPersonalGoods(CancellationToken ct = default);

        /// <summary>
        /// Get(Gets) the personal goods with paging.
        /// </summary>
        /// <param name="from">Bookmark index.</param>
        /// <param name="count">Items count.</param>
        /// <returns>Personal offer goods.</returns>
        Task<IList<PersonalOfferModel>> GetPersonalGoodsWithPaging(
            int from = default,
            int count = int.MaxValue,
            CancellationToken ct = default);

        /// <summary>
        /// Getting detail personal goods
        /// </summary>
        /// <param name="goodsId">Goods identifier.</param>
        /// <returns>List of personal goods details.</returns>
        Task<IList<PersonalGoodsDetailItem>> GetPersonalGoodsDetails(int goodsId, ApiMethodContext context = default);

        /// <summary>
        /// Getting the offer details.
        /// </summary>
        /// <param name="offerId">Offer identifier.</param>
        /// <param name="from">Bookmark index.</param>
        /// <param name="count">Items count.</param>
        /// <returns>List of details.</returns>
        Task<ResultModelOfPagedViewModelOfDetailItem> GetOfferDetails(int offerId, int from = default, int count = int.MaxValue, ApiMethodContext context = default);

        /// <summary>
        /// Fetch cached offer details.
        /// </summary>
        /// <param name="offerId">Offer id.</param>
        /// <returns>List of the offer details.</returns>
        Task<IList<DetailItem>> GetCachedOfferDetails(int offerId, ApiMethodContext context = default);

        /// <summary>
        /// Getting the merchants by offer.
        /// </summary>
        /// <param name="offerModel">Offer model.</param>
        /// <returns>List of the merchants.</returns>
        Task<IList<MerchantInfoModel>> GetMerchantsByOffer(OfferModel offerModel, ApiMethodContext context = default);

        /// <summary>
		/// Getting the offers by merchant.
		/// </summary>
		/// <param name="merchant">Merchant.</param>
		/// <returns>List of the offers.</returns>
		Task<IList<OfferModel>> GetOffersByMerchant(MerchantInfoModel merchant, ApiMethodContext context = default);

        /// <summary>
		/// Fetch cached offers by merchant
		/// </summary>
		/// <param name="merchant">Merchant.</param>
		/// <returns>List of the offers.</returns>
		Task<IList<OfferModel>> GetCachedOffersByMerchant(MerchantInfoModel merchant, ApiMethodContext context = default);
    }
}
