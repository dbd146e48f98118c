/*
 * Holds the merchant module's display switches: whether names and brands are hidden, and whether
 * filters and sorting are on. Filters are on by default.
 */
using Caldavex.Core.Modules.Configurators;

namespace Caldavex.Module.Merchants.Configs
{
    public class MerchantsConfig : IModuleConfiguration
    {
        public bool HideMerchantNames { get; set; }
        
        public bool HideMerchantBrands { get; set; }

        public bool FiltersEnable { get; set; } = true;

        public bool SortByOrder { get; set; } = false;
        public bool SortEnable { get; set; } = false;
    }
}
