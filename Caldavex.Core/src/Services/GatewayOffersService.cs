using System;
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Services.Decorators;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.Settings.Interfaces;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Services
{
    /// <summary>
    /// Wraps the offer endpoints: filtered list, single offer, its merchants and its details.
    /// </summary>
    public class GatewayOffersService : BaseService, IGatewayOffersService
    {
        private const int DefaultExpiresInSeconds = 600;

        public GatewayOffersService(IAppSettings appSettings, IServiceDecorator serviceDecorator) : base(appSettings, serviceDecorator)
        {
        }

        /// <summary>
        /// filter must not be null; its fields are read only when the lambda runs.
        /// </summary>
        public Task<ResultWrapper<ResultModelOfPagedViewModelOfOfferModel>> GetOffers(OfferFilter filter, ApiMethodContext context)
        {
            // The filter fields are passed positionally and must keep this order to match the
            // client signature.
            return SendApiMethod(() => AppSettings.Client
                .Offer_GetOffersAsync(filter.MerchantId, 
                    filter.OfferState, 
                    filter.From,
                    filter.Count,
                    filter.Type,
                    filter.CategoryFilterType,
                    filter.CategoryLogicalNames), context);
        }
        
        public Task<ResultWrapper<ResultModelOfOfferModel>> GetOffer(int offerId, ApiMethodContext context)
        {
            return SendApiMethod(() => AppSettings.Client.Offer_GetOfferAsync(offerId), context);
        }

        public Task<ResultWrapper<ResultModelOfListOfMerchantInfoModel>> GetMerchants(int offerId, ApiMethodContext context)
        {
            return SendApiMethod(() => AppSettings.Client.Offer_GetOfferMerchantsAsync(offerId), context);
        }

        /// <summary>
        /// Unlike the other list calls, from and count are required here.
        /// </summary>
        public Task<ResultWrapper<ResultModelOfPagedViewModelOfDetailItem>> GetDetails(int offerId, int from, int count, ApiMethodContext context)
        {
            return SendApiMethod(() => AppSettings.Client.Offer_GetDetailsAsync(offerId, from, count), context);
        }

        /// <summary>
        /// detailId is a string here while offerId stays an int.
        /// </summary>
        public Task<ResultWrapper<ResultModelOfListOfMerchantInfoModel>> GetDetailMerchants(int offerId, string detailId, ApiMethodContext context)
        {
            return SendApiMethod(()=> AppSettings.Client.Offer_GetDetailMerchantsAsync(offerId, detailId), context);
        }
    }
}
