/*
 * Fetches the user's personal offers for a logical name from the service. It flattens three groups
 * of the response (goods items, category items and sum preferences) into one list of cell
 * elements, each stamped with the response's BrandId. The expiry check IncludedPeriod is applied
 * first to the whole response's EndDate and then to each item's own EndDate, and a missing end
 * date counts as expired. An empty logical name or an expired response gives an empty list without
 * a request or without parsing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Models.PersonalOffersML;
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.ViewModels.Elements.PersonalOffersML;

namespace Caldavex.Core.Providers
{
    public class PersonalOffersMLProvider : IPersonalOffersMLProvider
    {
        protected IPersonalOffersMLService PersonalOffersService { get; }

        public PersonalOffersMLProvider(IPersonalOffersMLService personalOffersService)
        {
            PersonalOffersService = personalOffersService;
        }

        /// <summary>
        /// Получить список моих персональных предложений Мультилояльной
        /// </summary>
        /// <returns>список</returns>
        public async Task<List<PersonalOfferMLCellElement>> GetMyOffers(string logicalName, ApiMethodContext context = null)
        {           
            if (!string.IsNullOrEmpty(logicalName))
            {
                var wrappedResult = await PersonalOffersService.GetMyOffers(logicalName, context);
                // A null ResultModel, Data or EndDate, or an EndDate in the past, fails
                // IncludedPeriod and yields an empty list. Passing the check also guarantees
                // ResultModel and Data are non-null, which ParseToCellElement relies on.
                if (IncludedPeriod(wrappedResult.ResultModel?.Data?.EndDate))
                {
                    return ParseToCellElement(wrappedResult);
                }
            }

            return new List<PersonalOfferMLCellElement>();
        }


        /// <summary>
        /// Приводит обертку с ResultModel к списку ячеек персональных предложений Мультилояльной
        /// </summary>
        /// <param name="resultWrapper"></param>
        /// <returns></returns>
        private List<PersonalOfferMLCellElement> ParseToCellElement(ResultWrapper<ResultModelPersonalGoods> resultWrapper)
        {
            var result = new List<PersonalOfferMLCellElement>();

            // Groups are appended in order: goods items, then category items, then sum
            // preferences. A missing group or item list is treated as empty.
            foreach (var item in resultWrapper.ResultModel.Data.PersonalGoods ?? Enumerable.Empty<PersonalGood>())
            {
                foreach (var goodsItem in item.Items ?? Enumerable.Empty<PersonalGoodsItem>() )
                {
                    // Each item is checked against its own EndDate, so a live response can still
                    // contribute no cells. A null item has a null EndDate and is skipped.
                    if (IncludedPeriod(goodsItem?.EndDate))
                    {
                        // Every cell gets the BrandId of the whole response, not of its group.
                        result.Add(new PersonalOfferMLCellElement(goodsItem)
                        {
                            BrandId = resultWrapper.ResultModel.Data.BrandId,
                        });
                    }
                }
            }

            foreach (var good in resultWrapper.ResultModel.Data.PersonalGoodsCategory ?? Enumerable.Empty<PersonalGoodsCategory>())
            {
                foreach (var goodsItem in good.Items ?? Enumerable.Empty<PersonalGoodsCategoryItem>())
                {
                    if (IncludedPeriod(goodsItem?.EndDate))
                    {
                        result.Add(new PersonalOfferMLCellElement(goodsItem)
                        {
                            BrandId = resultWrapper.ResultModel.Data.BrandId,
                        });
                    }
                }
            }

            foreach (var good in resultWrapper.ResultModel.Data.PersonalSumPreferences ?? Enumerable.Empty<PersonalSumPreference>())
            {
                if (IncludedPeriod(good?.EndDate))
                {
                    result.Add(new PersonalOfferMLCellElement(good)
                    {
                        BrandId = resultWrapper.ResultModel.Data.BrandId,
                    });
                }
            }

            return result;
        }

        private bool IncludedPeriod(DateTime? end)
        {
            if (end == null)
            {
                return false;
            }

            // The bound is inclusive and uses local time, so an end equal to now is included and
            // one a second in the past is not.
            return DateTime.Now <= end;
        }
    }
}
