/*
 * Wraps the gateway offers service for offers, offer details, merchants and personal goods,
 * unwrapping each response's ResultModel and mostly returning its Data list. Offer lists go
 * through LoadData with an OfferFilter whose From and Count of 0 and int.MaxValue request
 * everything in one call. Details and merchants call the service directly by offer id. Personal
 * goods reuse the same offer query with the Personal type and keep only PersonalOfferModel
 * instances.
 */
using Caldavex.PublicApi.SDK;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Xamarin.Essentials;

namespace Caldavex.Core.Providers
{
    public class OffersProvider : SmartPagedGatewayProvider<OfferModel, OfferFilter>, IOffersProvider
    {
        public OffersProvider(IGatewayOffersService offersService)
        {
            OffersService = offersService;
        }

        protected IGatewayOffersService OffersService { get; }
        

        /// <summary>
        /// Returns the whole result model rather than its Data, so callers keep the paged model
        /// around the items. From and count pass straight to the service, so the defaults ask for
        /// every item starting at index 0.
        /// </summary>
        public async Task<ResultModelOfPagedViewModelOfDetailItem> GetOfferDetails(int offerId, int from = 0, int count = int.MaxValue, ApiMethodContext context = null)
        {
            var res = (await OffersService.GetDetails(offerId, from, count, context)).ResultModel;
            return res;
        }

        public async Task<IList<DetailItem>> GetCachedOfferDetails(int offerId, ApiMethodContext context)
        {
            // Calls GetOfferDetails with its default from, count and context, so the full detail
            // list is requested. Nothing is stored in this class between calls.
            var result = await GetOfferDetails(offerId);
            return result.Data;
        }




        public async Task<IList<OfferModel>> GetOffersByMerchant(MerchantInfoModel merchant, ApiMethodContext context)
        {
            // One filter by merchant id over the full range, so all of the merchant's offers come
            // back in a single request.
            var filter = new OfferFilter
            {
                From = 0,
                Count = int.MaxValue,
                MerchantId = merchant.Id
            };
            var result = await LoadData(filter, context);
            return result;
        }

        public Task<IList<OfferModel>> GetCachedOffersByMerchant(MerchantInfoModel merchant, ApiMethodContext context)
        {
            // Delegates directly to GetOffersByMerchant; no caching takes place here.
            return GetOffersByMerchant(merchant, context);
        }



        public async Task<IList<MerchantInfoModel>> GetMerchantsByOffer(OfferModel offerModel, ApiMethodContext context)
        {
            // An offer without an Id is sent as 0. The result is null when the service returns no
            // ResultModel.
            var result = await OffersService.GetMerchants(offerModel.Id ?? 0, context);
            return result.ResultModel?.Data;
        }

        protected override async Task<IList<OfferModel>> LoadData(OfferFilter filter, CancellationToken ct)
        {
            // Override of the base class's loader. It returns null rather than an empty list when
            // ResultModel is missing, which the personal goods methods below guard against with ?.
            var offers = await OffersService.GetOffers(filter, ct);
            return offers.ResultModel?.Data;
        }

        private static OfferModelWrapper OfferCacheByModel(OfferFilter filter, OfferModel offerModel)
        {
            return new OfferModelWrapper
            {
                State = filter.OfferState,
                Offer = offerModel
            };
        }

        
        public async Task<IList<PersonalOfferModel>> GetPersonalGoods(CancellationToken ct)
        {
            // Asks for every offer of the Personal type, starting at index 0.
            var filter = new OfferFilter
            {
                Type = CommunicationOfferType.Personal,
                From = 0,
                Count = int.MaxValue
            };

            var res = await LoadData(filter, ct);
            // Drops any offer that is not a PersonalOfferModel, so three offers including one
            // plain OfferModel yield two. A null result stays null.
            return res?.Where(x => x is PersonalOfferModel).Select(x => x as PersonalOfferModel).ToList();
        }

        public async Task<IList<PersonalOfferModel>> GetPersonalGoodsWithPaging(int from = 0, int count = int.MaxValue, CancellationToken ct = default)
        {
            // Same query as GetPersonalGoods but with the caller's window; for example, from 20
            // and count 10 gives the third page of ten.
            var filter = new OfferFilter
            {
                Type = CommunicationOfferType.Personal,
                From = from,
                Count = count
            };

            var res = await LoadData(filter, ct);
            return res?.Where(x => x is PersonalOfferModel)?.Select(x => x as PersonalOfferModel)?.ToList();
        }

        public async Task<IList<PersonalGoodsDetailItem>> GetPersonalGoodsDetails(int goodsId, ApiMethodContext context)
        {
            var res = (await OffersService.GetDetails(goodsId, 0, int.MaxValue, context)).ResultModel;
            // Cast, unlike OfType, throws InvalidCastException if any detail is not a
            // PersonalGoodsDetailItem. This assumes the service returns only that type for a
            // personal goods id.
            return res.Data.Cast<PersonalGoodsDetailItem>().ToList();
        }

        #region Aliases



        [Obsolete]
        protected string GetOffersByMerchantAliasId(MerchantInfoModel mt)
        {
            // Builds a key from the merchant id; for example, id 42 gives merchant-42-offers.
            return $"merchant-{mt.Id}-offers";
        }
        



        #endregion


        #region Wrappers

        [Obsolete]
        public class OfferDetailsModelWrapper
        {
            public int OfferId { get; set; }
            public IList<DetailItem> DetailItems { get; set; }
        }

        

        [Obsolete]
        public class OfferModelWrapper
        {
            public OfferState? State { get; set; }
            public OfferModel Offer { get; set; }
        }

        [Obsolete]
        public class PersonalOfferModelWrapper : OfferModelWrapper
        {
        }


        /// <summary>
        /// Like OfferModelWrapper, but the state is non-nullable and the offer is typed as
        /// PersonalOfferModel.
        /// </summary>
        public class PersonalGoodsModelWrapper
        {
            public OfferState State { get; set; }
            public PersonalOfferModel Offer { get; set; }
        }

        [Obsolete]
        public class MerchantOffersModelWrapper
        {
            public MerchantInfoModel Merchant { get; set; }
            public IList<OfferModel> RelatedOffers { get; set; }
        }


        #endregion


    }
}
