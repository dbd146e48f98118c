/*
 * Picks the user's current personal offer from the offers provider, loads that offer's goods
 * details, and reads and writes the user's chosen goods through the user service as an attribute
 * value of the offer. GetOptimalPersonalOffer is the shared starting point that GoodsIsSelected,
 * GetGoodDetailItems and GetSavedPersonalGoods build on. Saving stores goods ids under the offer's
 * attribute id. Reading fetches those ids back and matches them against the offer's detail items.
 */
using Caldavex.Core.Helpers;
using Caldavex.Core.Models;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.PublicApi.SDK;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Caldavex.Core.Providers
{
    public class PersonalGoodsProvider : IPersonalGoodsProvider
    {
        IUserInformService userService;
        IOffersProvider offersProvider;

        public PersonalGoodsProvider(IOffersProvider offersProvider, IUserInformService userService)
        {
            this.userService = userService;
            this.offersProvider = offersProvider;
        }
        public async Task<IList<PersonalOfferModel>> GetPersonalOffers(int from, int count, CancellationToken ct = default)
        {
            return await offersProvider.GetPersonalGoodsWithPaging(from, count, ct);
        }

        /// <summary>
        /// Chooses one offer by priority. If any offer has both Begin and End, it takes the first
        /// whose window contains the current time. Otherwise, if any offer has Begin without End,
        /// it takes the first that has started. Otherwise it takes the first offer. Once a branch
        /// is entered the later ones are not tried: with A dated yesterday to yesterday and B
        /// undated, the result is null, not B. Comparisons against a null date are false, so an
        /// offer missing the checked bound never matches.
        /// </summary>
        public async Task<PersonalOfferModel> GetOptimalPersonalOffer()
        {
            var personalOffers = await offersProvider.GetPersonalGoods(default);
            if(personalOffers != null)
            {
                if(personalOffers.Any(x => x.Begin is not null && x.End is not null))
                {
                    return personalOffers.FirstOrDefault(x => x.Begin <= DateTime.Now && x.End >= DateTime.Now);
                }
                if(personalOffers.Any(x => x.Begin is not null && x.End is null))
                {
                    return personalOffers.FirstOrDefault(x => x.Begin <= DateTime.Now);
                }

                return personalOffers.FirstOrDefault();
            }
            return null;
        }

        public async Task<bool> GoodsIsSelected()
        {
            var offer = await GetOptimalPersonalOffer();
            if(offer is not null)
            {
                var goodsDetails = await offersProvider.GetPersonalGoodsDetails(offer.Id ?? 0, null);
                // Selected is compared to true, so a null flag counts as not selected. With no
                // current offer the answer is false and no details are loaded.
                return goodsDetails.Any(x => x.Selected == true);
            }
            return false;
        }

        public async Task<IList<PersonalGoodsDetailItem>> GetGoodDetailItems(int? offerId)
        {
            // An explicit offer id wins; otherwise the details of the current optimal offer are
            // loaded.
            if(offerId is not null)
            {
                return await offersProvider.GetPersonalGoodsDetails(offerId.Value, null);                
            }
            var personalOffer = await GetOptimalPersonalOffer();
            return await offersProvider.GetPersonalGoodsDetails(personalOffer.Id ?? 0, null);
        }

        public async Task<ResultWrapper<ResultModel>> SaveSelectedGoods(PersonalOfferModel personalOffer, IList<PersonalGoodsDetailItem> goods)
        {
            var newOfferAttributeValue = new PersonalOfferAttributeValueModel();
            newOfferAttributeValue.AttributeId = personalOffer.Attribute.Id;
            // Goods without an id are sent as 0, so goods with ids 5 and null produce [5, 0].
            newOfferAttributeValue.GoodsIds = goods.Select(x => x.GoodsId ?? 0).ToList();
            return await userService.SetPersonalOfferAttributes(personalOffer.Attribute.Id ?? 0, newOfferAttributeValue, null);
        }

        public async Task<IList<PersonalGoodsDetailItem>> GetSavedPersonalGoods()
        {
            var goodsItems = new List<PersonalGoodsDetailItem>();
            // Any failure, including having no current offer, yields an empty list instead of an
            // exception.
            try
            {
                var personalOfferAttribute = await GetOptimalPersonalOffer();

                var offerAttributesValue = await userService.GetPersonalOfferAttributes(new List<int>() { personalOfferAttribute.Attribute.Id ?? 0 }, null);
                // Only the entry whose AttributeId matches the offer's attribute counts. If there
                // is none, goodsIds stays null and the empty list is returned.
                var goodsIds = offerAttributesValue.ResultModel.Data.FirstOrDefault(x=>x.AttributeId == personalOfferAttribute.Attribute.Id)?.GoodsIds;

                if(goodsIds is not null)
                {
                    var goodDetailItems = await GetGoodDetailItems(personalOfferAttribute.Id);
                    // Keeps the details whose GoodsId is among the saved ids; saved [3, 7] against
                    // details 3 and 5 leaves only 3.
                    goodsItems = goodDetailItems.Where(x=> goodsIds.Any(qItem=> qItem== x.GoodsId)).ToList();
                }
                return goodsItems;
            }
            catch
            {
                return goodsItems;
            }
        }
    }
}
