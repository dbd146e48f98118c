/*
 * Mutable bag of values carrying an offer, its brands, a map-display flag and an untyped reward.
 */
using System.Collections.Generic; 
using Caldavex.PublicApi.SDK; 

namespace Caldavex.Module.Offers.Abstractions 
{ 
    public class OfferDetailsNavParams 
    { 
        public OfferModel Offer { get; set; }
        public IList<BrandModel> Brands { get; set; }
        /// <summary>
        /// A public field, not a property, held apart from Brands.
        /// </summary>
        public IEnumerable<BrandModel> ActualBrands;
        public bool ShowOfferOnMap { get; set; }
        /// <summary>
        /// Typed as object, so readers must cast it to whatever type the sender stored.
        /// </summary>
        public object Reward { get; set; } 
    } 
} 
