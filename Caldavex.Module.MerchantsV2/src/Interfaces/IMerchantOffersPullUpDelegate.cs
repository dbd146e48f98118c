/*
 * Callback raised when the merchant offers pull-up is closed.
 */
namespace Caldavex.Module.MerchantsV2.Interfaces
{
    public interface IMerchantOffersPullUpDelegate
    {
        void OnOffersDismiss();
    }
}
