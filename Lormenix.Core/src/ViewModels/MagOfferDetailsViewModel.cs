/*
 * Offer details screen that reuses the base view model unchanged except that BrandsHidden is
 * forced to true.
 */
using Caldavex.Core.Providers.Interfaces;
using Caldavex.Module.Offers.ViewModels;

namespace Lormenix.Core.ViewModels
{
    public class MagOfferDetailsViewModel : OfferDetailsViewModel
    {
        public override bool BrandsHidden => true;

        public MagOfferDetailsViewModel(IOffersProvider offersProvider, IMerchantsProvider merchantsProvider, IBrandsProvider brandsProvider) : base(offersProvider, merchantsProvider, brandsProvider)
        {
        }
    }
}
