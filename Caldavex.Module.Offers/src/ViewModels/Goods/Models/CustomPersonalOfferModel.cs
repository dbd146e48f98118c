/*
 * Pairs a personal offer with its goods list, cached once loaded.
 */
using System.Collections.Generic;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Module.Offers.ViewModels.Goods.Models
{
    public class CustomPersonalOfferModel
    {
        public PersonalOfferModel PersonalOffer;
        public IList<PersonalGoodsDetailItem> GoodsDetailItems;
    }
}
