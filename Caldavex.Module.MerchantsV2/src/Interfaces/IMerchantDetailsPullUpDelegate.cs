/*
 * Callbacks for a merchant details pull-up: closing, and opening a merchant's offers.
 */
using Caldavex.Module.MerchantsV2.ViewModels;

namespace Caldavex.Module.MerchantsV2.Interfaces
{
    public interface IMerchantDetailsPullUpDelegate
    {
        void OnDetailDismiss();
        void ShowOffers(MerchantViewModel merchantModel);
    }
}
