using System;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Navigation.NavParams
{
    // Opens the stores list either for the stores of an offer or for one store location.
    public class MerchantsV2NavParams
    {
        public enum MerchantType
        {
            Offer,
            Brand
        }

        public MerchantsV2NavParams(OfferModel offer)
        {
            Type = MerchantType.Offer;
            Offer = offer;
        }

        public MerchantsV2NavParams(Guid locationId)
        {
            Type = MerchantType.Brand;
            LocationId = locationId;
        }

        public MerchantType Type { get; }

        public OfferModel Offer { get; }

        public Guid LocationId { get; }
    }
}
