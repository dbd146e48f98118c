/*
 * Gateway offers: a filtered paged list, a single offer, its merchants, its detail items, and the
 * merchants for one detail. All five methods carry CheckAuth false.
 */
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Attributes;
using Caldavex.Core.Services.Models;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Services.Interfaces
{
    public interface IGatewayOffersService
    {
        [Service(CheckAuth = false)]
        Task<ResultWrapper<ResultModelOfPagedViewModelOfOfferModel>> GetOffers(
            OfferFilter filter,
            ApiMethodContext context = null);

        [Service(CheckAuth = false)]
        Task<ResultWrapper<ResultModelOfOfferModel>> GetOffer(int offerId, ApiMethodContext context = null);

        [Service(CheckAuth = false)]
        Task<ResultWrapper<ResultModelOfListOfMerchantInfoModel>> GetMerchants(int offerId,
            ApiMethodContext context = null);

        /// <summary>
        /// From defaults to 0 and count to int.MaxValue, so a call without range arguments asks for
        /// every detail item.
        /// </summary>
        [Service(CheckAuth = false)]
        Task<ResultWrapper<ResultModelOfPagedViewModelOfDetailItem>> GetDetails(
            int offerId,
            int from = 0,
            int count = int.MaxValue,
            ApiMethodContext context = null);

        /// <summary>
        /// A detail is addressed by its offer id together with a string detail id.
        /// </summary>
        [Service(CheckAuth = false)]
        Task<ResultWrapper<ResultModelOfListOfMerchantInfoModel>> GetDetailMerchants(int offerId, string detailId,
            ApiMethodContext context = null);
    }
}
