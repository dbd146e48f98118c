/*
 * Settable options for the offers module, read through IModuleConfiguration; every flag starts
 * false except PersonalGoodsButtonEnabled.
 */
using Caldavex.Core.Modules.Configurators;
using Caldavex.Core.Enums;

namespace Caldavex.Module.Offers.Configs
{
    public class OffersConfig : IModuleConfiguration
    {
        public bool AddingToShoppingListEnabled { get; set; }

        public bool PersonalGoodsHideCodes { get; set; }

        /// <summary>
        /// Starts true, unlike the other flags here.
        /// </summary>
        public bool PersonalGoodsButtonEnabled { get; set; } = true;

        public bool OffersCardEnable { get; set; }

        public bool HideBrands { get; set; }

        public QrMode QrMode { get; set; }
    }
}
