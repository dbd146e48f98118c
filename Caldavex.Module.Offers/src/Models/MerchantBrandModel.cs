/*
 * Pairs one merchant with one brand, storing both in private properties that only the constructor
 * assigns.
 */
using Caldavex.PublicApi.SDK;

namespace Caldavex.Module.Offers.Models
{
    public class MerchantBrandModel
    {
        MerchantInfoModel Merchant { get; set; }
        BrandModel Brand { get; set; }
        /// <summary>
        /// Arguments are stored unchecked, so null values pass straight through.
        /// </summary>
        public MerchantBrandModel(MerchantInfoModel merchant, BrandModel brand)
        {
            Merchant = merchant;
            Brand = brand;
        }

    }
}
