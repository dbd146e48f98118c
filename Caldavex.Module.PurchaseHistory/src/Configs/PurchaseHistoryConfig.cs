/*
 * Settings for the purchase history module; cell elements read HideMap and HideMerchantBrands from
 * it.
 */
using Caldavex.Core.Modules.Configurators;

namespace Caldavex.Module.PurchaseHistory.Configs
{
    public class PurchaseHistoryConfig : IModuleConfiguration
    {
        public bool FilterEnable { get; set; }
        public string FilterLogicalName { get; set; }
        /// <summary>
        /// The default custom numeric pattern renders 5 as "5.00".
        /// </summary>
        public string FormatWithdrawAndReward { get; set; } = "#0.00";
        public int PeriodsOfMonths { get; set; } = 12;
        public bool HideMap { get; set; }
        public bool HideMerchantBrands { get; set; }
    }
}
