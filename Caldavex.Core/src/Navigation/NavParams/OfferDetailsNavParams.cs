/*
 * Carries an offer, its brand lists, a show-on-map flag and an untyped reward as one object passed
 * during navigation.
 */
using System.Collections.Generic;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Core.Navigation.NavParams
{
    public class OfferDetailsNavParams
    {
        public IEnumerable<BrandModel> ActualBrands;
        public OfferModel Offer { get; set; }
        public IList<BrandModel> Brands { get; set; }
        public bool ShowOfferOnMap { get; set; }
        public object Reward { get; set; }
    }
}
